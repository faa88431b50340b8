/*
 * Looks up one product by its item code in a JSON file and shows its fields, along with a quantity
 * counter limited to 0–10. The text field writes into SearchItem. Clicking the search icon or the
 * purchase button runs Click, which reads and parses the file and stores the first match in
 * product. Each render rebuilds the label/value list from product, so the lookup result appears on
 * the next render. The quantity buttons change currentCount by one, and the render disables each
 * button at its bound.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Text.Json;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorApp.Pages.Products
{
    /// <summary>
    /// The router creates this component for the /search path.
    /// </summary>
    [Route("/search")]
    public class SearchProduct : ComponentBase
    {
        /// <summary>
        /// This is a global style block written as raw markup ahead of the grid. It sizes the
        /// outlined text field, lays out the label/value rows (.name on the left, .value on the
        /// right with long values wrapped) and styles the square search button.
        /// </summary>
        private const string PageStyle = @"<style>
    
    .demo-mat-card {
        max-width: 400px;
        box-shadow: none
    }

    .demo-mat-card-content {
        padding: 1rem;
    }

    .demo-mat-card-clean-margin {
        margin: 0px;
    }

    .mdc-card__primary-action::before, .mdc-card__primary-action::after {
        background-color: white !important;
    }

    p {
        padding: 0px !important;
    }


    /*search*/
    .demo-mat-card-content {
        text-align: center;

    }

    .mdc-text-field {
        height: 40px !important;
        width: 55% !important;
    }

    .rate-icon {
        height: 40px;
        width: 40px;
        background-color: #eb202c;
        border-radius: 50%;
        display: inline-block;
        color: white;
        padding-top: 2%;
        text-align: center;
    }

    .dot {
        height: 60px;
        width: 60px;
        background-color: #eb202c;
        border-radius: 50%;
        display: inline-block;
        color: white;
        padding-top: 6%;
        text-align: center;
    }

    .item-code {
        padding-top: 4%;
    }

    .rate-category {
        margin: 2%
    }

    .value {
        word-break: break-all;
        text-align: right;
        width: 50%;
    }

    /*screen-2*/

    .dot-style-list {
        margin: 2% 2% 10% 2%;
        justify-content: space-evenly;
    }

    .dot-style {
        margin-top: 2%
    }

    /*screen-4*/
    .rate-icon-inner {
        height: 40px;
        width: 40px;
        background-color: #eb202c;
        /*border-radius: 50%;*/
        display: inline-block;
        color: white;
        padding-top: 26%;
        text-align: center;
    }

    .search {
        padding: 0px !important
    }

    .button-list {
        justify-content: space-evenly;
    }

    .heading, .detail {
        text-align: left;
    }

  

    th {
        text-align: left;
        font-weight: 500;
        width: 68%;
    }

    td {
        text-align: right;
    }
    /*screen-6*/

    .bill-title {
        font-size: 11px;
        font-weight: 700;
    }

    .bill-detail {
        font-size: 11px;
    }

    .remove {
        width: 20% !important;
        height: 20% !important;
        font-size: 8px !important;
    }

    .table-style {
       justify-content:space-between;
        margin-bottom:9px;
    }

    .current-qty {
        align-items: center;
        display: flex;
    }

    .inc-dec {
        display: flex;
        justify-content: right;
    }

    .icon-search {
        height: 40px;
        width: 44px;
        background-color: #eb202c;
        color: white;
    }

    .search-row {
        justify-content: center;
        margin-top: 30px;
    }

    .details {
        width: 82%;
        margin: auto;
    }
    .name {
        font-weight: 500;
        width: 50%;
        text-align: left;
    }
</style>
";

        /// <summary>
        /// This is two-way bound to the item-code text field and is the key that getProductDetails
        /// compares against. It stays null until the user types.
        /// </summary>
        public string SearchItem { get; set; }

        /// <summary>
        /// Holds one row of the details list: a lower-case label shown in capitals, and a value
        /// that may be null.
        /// </summary>
        class ProductDetails
        {
            public string Name { get; set; }

            public string Value { get; set; }
        }

        /// <summary>
        /// One product as stored in Products/products.json; every field is a string.
        /// </summary>
        class Product
        {
            /// <summary>
            /// With the web serializer defaults, these properties match JSON keys regardless of
            /// case, for example "itemCode". Keys with no matching property are ignored.
            /// </summary>
            public string ItemCode { get; set; }
            public string ItemName { get; set; }
            public string ItemType { get; set; }
            public string Length { get; set; }
            public string PurchasePrice { get; set; }
            public string WholesalePrice { get; set; }
            public string LocalPrice { get; set; }
            public string Mrp { get; set; }
        }

        /// <summary>
        /// The product found by the last search; null before a search and when no product has the
        /// typed item code, so the details rows show no values.
        /// </summary>
        private Product product;
        /// <summary>
        /// The getter builds a new eight-row list on each access and reads product at that moment.
        /// The labels therefore always show, and the values appear only after a lookup finds a
        /// match. When product is null, the ?. operators leave every Value null.
        /// </summary>
        private List<ProductDetails> productDetails
        {
            get
            {
                return new List<ProductDetails>()
                {
                    new ProductDetails()
                    {
                        Name = "item code",
                        Value = product?.ItemCode
                    },
                     new ProductDetails()
                    {
                        Name = "item Name",
                        Value = product?.ItemName
                    },
                      new ProductDetails()
                    {
                        Name = "item type",
                        Value = product?.ItemType
                    },
                       new ProductDetails()
                    {
                        Name = "length",
                        Value = product?.Length
                    },
                        new ProductDetails()
                    {
                        Name = "purchase price",
                        Value = product?.PurchasePrice
                    },
                         new ProductDetails()
                    {
                        Name = "wholesale price",
                        Value = product?.WholesalePrice
                    },
                          new ProductDetails()
                    {
                        Name = "local price",
                        Value = product?.LocalPrice
                    },
                          new ProductDetails()
                    {
                        Name = "mrp",
                        Value = product?.Mrp
                    },
                };
            }
        }

        /// <summary>
        /// Sequence numbers are literals fixed to each call site, so the diff can match frames
        /// across renders. Frames inside the foreach reuse 50–58 on every pass, which the builder
        /// allows for loops. Open and Close calls must pair in reverse order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, PageStyle);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "mat-layout-grid");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mat-layout-grid-inner");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "demo-mat-card-content");
            // The header div is held to a height of 1px, so its logo, title and search row
            // overflow it instead of setting its height.
            builder.AddAttribute(7, "style", "height:1px");
            builder.AddMarkupContent(8, "<img class=\"logo\" src=\"images/logo.png\">\r\n\r\n            ");
            builder.OpenComponent<MatSubtitle2>(9);
            builder.AddAttribute(10, "class", "demo-mat-card-clean-margin");
            builder.AddAttribute(11, "ChildContent", (RenderFragment)(title =>
            {
                title.AddMarkupContent(12, "\r\n                PRODUCT MANAGEMENT SYSTEM\r\n            ");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(13, "\r\n            ");

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row search-row");
            builder.AddMarkupContent(16, "<div><span class=\"rate-icon-inner\">PR</span></div>\r\n\r\n\r\n                ");
            // Value, ValueChanged and ValueExpression form the binding: the field shows
            // SearchItem, and each edit is written back by the lambda.
            builder.OpenComponent<MatTextField<string>>(17);
            builder.AddAttribute(18, "Dense", true);
            builder.AddAttribute(19, "Label", "Enter item code");
            builder.AddAttribute(20, "Outlined", true);
            builder.AddAttribute(21, "Style", "width:100%");
            builder.AddAttribute(22, "FullWidth", true);
            builder.AddAttribute(23, "Value", SearchItem);
            builder.AddAttribute(24, "ValueChanged", EventCallback.Factory.Create<string>(this, value => SearchItem = value));
            // ValueExpression lets the component identify the bound member, for example when it
            // takes part in form validation.
            builder.AddAttribute(25, "ValueExpression", (Expression<Func<string>>)(() => SearchItem));
            builder.CloseComponent();
            builder.AddMarkupContent(26, "\r\n\r\n                ");
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", " search");
            builder.OpenElement(29, "p");
            builder.AddAttribute(30, "style", "text-align:center");
            builder.OpenComponent<MatIconButton>(31);
            // The search icon and the FINAL PURCHASE button both call Click, so both only run the
            // lookup again.
            builder.AddAttribute(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
            builder.AddAttribute(33, "Icon", "search");
            builder.AddAttribute(34, "class", "icon-search");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            // This ends the search row; the next close ends the header div, so the card cell below
            // is a sibling of it inside the inner grid.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(35, "\r\n       \r\n        ");

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "mat-layout-grid-cell");
            builder.AddAttribute(38, "style", "width:100%");
            builder.OpenComponent<MatCard>(39);
            builder.AddAttribute(40, "class", "demo-mat-card");
            builder.AddAttribute(41, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MatCardContent>(42);
                card.AddAttribute(43, "ChildContent", (RenderFragment)(cardContent =>
                {
                    cardContent.OpenComponent<MatBody2>(44);
                    cardContent.AddAttribute(45, "class", " demo-mat-card-content demo-mat-card-clean-margin");
                    cardContent.AddAttribute(46, "ChildContent", (RenderFragment)(body =>
                    {
                        body.AddMarkupContent(47, "<div style=\" margin-bottom: 6%;\">PRODUCT DETAILS</div>\r\n\r\n                        ");
                        body.OpenElement(48, "div");
                        body.AddAttribute(49, "class", "details");
                        // The loop renders one row per ProductDetails entry, eight in all. The
                        // getter is called once here, so all eight values come from the same
                        // product.
                        foreach (ProductDetails detail in productDetails)
                        {
                            body.OpenElement(50, "div");
                            body.AddAttribute(51, "class", "row table-style");
                            body.OpenElement(52, "div");
                            body.AddAttribute(53, "class", "name");
                            // ToUpper turns labels such as "item Name" into "ITEM NAME". Name is
                            // never null, because every entry sets it.
                            body.AddContent(54, detail.Name.ToUpper());
                            body.CloseElement();
                            body.AddContent(55, "  ");
                            body.OpenElement(56, "div");
                            body.AddAttribute(57, "class", "value");
                            // A null Value adds no text, so before a match the value div stays
                            // empty.
                            body.AddContent(58, detail.Value);
                            body.CloseElement();
                            body.CloseElement();
                        }

                        // This is the quantity row: a decrement icon button, the current count,
                        // and an increment icon button.
                        body.OpenElement(59, "div");
                        body.AddAttribute(60, "class", "row table-style");
                        body.AddMarkupContent(61, "<div class=\"name\">QTY</div>\r\n\r\n                                ");
                        body.OpenElement(62, "div");
                        body.AddAttribute(63, "class", "row inc-dec");
                        body.OpenComponent<MatIconButton>(64);
                        body.AddAttribute(65, "Icon", "remove_circle");
                        body.AddAttribute(66, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DecrementCount));
                        // The bounds are checked at render time, and each callback re-renders
                        // after it runs. Going from 1 to 0 disables the minus button on the next
                        // render, and going from 9 to 10 disables the plus button.
                        body.AddAttribute(67, "disabled", currentCount == 0);
                        body.CloseComponent();
                        body.AddMarkupContent(68, "\r\n                                    ");
                        body.OpenElement(69, "div");
                        body.AddAttribute(70, "class", "current-qty");
                        body.AddContent(71, currentCount);
                        body.CloseElement();
                        body.AddMarkupContent(72, "\r\n                                    ");
                        body.OpenComponent<MatIconButton>(73);
                        body.AddAttribute(74, "Icon", "add_circle");
                        body.AddAttribute(75, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, IncrementCount));
                        // With increment at 1, the count stops at 10 because the plus button is
                        // disabled once currentCount reaches 10.
                        body.AddAttribute(76, "disabled", currentCount >= 10);
                        body.CloseComponent();
                        body.CloseElement();
                        body.CloseElement();
                        body.CloseElement();
                        body.AddMarkupContent(77, "\r\n                        ");

                        body.OpenElement(78, "div");
                        body.AddAttribute(79, "class", "row button-list");
                        body.OpenElement(80, "p");
                        body.AddAttribute(81, "style", "text-align:center");
                        body.OpenComponent<MatButton>(82);
                        body.AddAttribute(83, "Raised", true);
                        body.AddAttribute(84, "Style", "text-align:center");
                        // Both this button and the search icon call Click, which repeats the
                        // lookup. The quantity does not enter that lookup.
                        body.AddAttribute(85, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
                        body.AddAttribute(86, "ChildContent", (RenderFragment)(button =>
                        {
                            button.AddContent(87, "FINAL PURCHASE  ");
                        }));
                        body.CloseComponent();
                        body.CloseElement();
                        body.CloseElement();
                    }));
                    cardContent.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
            // This closes the grid cell opened with sequence 36; the last two closes end the inner
            // and outer grid divs.
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// The mouse event data is ignored; the handler only runs the lookup. The event callback
        /// then re-renders, so productDetails reflects the new product.
        /// </summary>
        private void Click(MouseEventArgs e)
        {
            getProductDetails();
        }
        /// <summary>
        /// This is the step that IncrementCount adds. Changing it also changes how far past 10 the
        /// count can go before the plus button is disabled.
        /// </summary>
        int increment = 1;
        /// <summary>
        /// Each call reads and parses the whole file again, so edits to the file show up on the
        /// next search. A missing file or malformed JSON makes File.ReadAllText or Deserialize
        /// throw.
        /// </summary>
        private void getProductDetails()
        {
            // The path is built from the application's base directory, so the file must sit at
            // Products/products.json under the build output, not under the working directory.
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Products", "products.json"));
            // List.Find returns the first product whose ItemCode equals SearchItem exactly:
            // ordinal and case-sensitive, with no trimming. So "1234 " does not match "1234". When
            // nothing matches, Find returns null, and the previous result is cleared.
            product = JsonSerializer.Deserialize<List<Product>>(json, JsonSerializerOptions.Web).Find(p => p.ItemCode == SearchItem);
        }
        /// <summary>
        /// This adds increment to the count. The disabled plus button is the only thing that stops
        /// it at 10.
        /// </summary>
        private void IncrementCount()
        {
            currentCount += increment;
        }
        /// <summary>
        /// This subtracts one. The minus button is disabled at 0, so through the UI the count does
        /// not go negative.
        /// </summary>
        private void DecrementCount()
        {
            currentCount--;
        }

        /// <summary>
        /// This is the quantity shown between the two buttons. It starts at 0 and is kept only in
        /// this component instance.
        /// </summary>
        int currentCount = 0;

    }
}
