/*
 * Renders a fixed estimate-bill page at /cart by building the render tree by hand. The page has a
 * logo, a title, and a card holding a "PURCHASE AGAIN" button and a table of literal bill rows.
 * The only state is three string properties, and only the button's Click handler writes to one of
 * them. The markup comes only from constants and literals, so each render produces the same
 * output.
 */
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorApp.Pages.Cart
{
    /// <summary>
    /// The route template makes the router create this component when the browser path is /cart.
    /// </summary>
    [Route("/cart")]
    public class Cart : ComponentBase
    {
        /// <summary>
        /// This style block is emitted as raw markup at the start of the output. It is not scoped
        /// to the component, so its rules apply to the whole document while the page is shown.
        /// Later rules extend earlier ones with the same selector: .demo-mat-card-content gets both
        /// the padding and the centred text.
        /// </summary>
        private const string PageStyle = @"<style>
    

    .demo-mat-card-content {
        padding: 1rem;
    }

    .demo-mat-card-clean-margin {
        margin: 0px;
        /*font-family: 'Proxima Nova SemiBold !important';*/
    }
    MatSubtitle2 {
        /*font-family: 'Proxima Nova Bold !important';*/
    }

    .mdc-card__primary-action::before, .mdc-card__primary-action::after {
        background-color: white !important;
    }

    p:hover {
    }


    /*search*/
    .demo-mat-card-content {
        text-align: center;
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

    .dot-style {
        text-align: left;
        justify-content: space-between;
        margin: auto;
    }

    /*screen-2*/

    .dot-style-list {
        margin: 2% 2% 10% 2%;
        justify-content: space-evenly;
    }

    /*screen-4*/
    .rate-icon-inner {
        height: 40px;
        width: 40px;
        background-color: #eb202c;
        border-radius: 50%;
        display: inline-block;
        color: white;
        padding-top: 2%;
        text-align: center;
    }

    .search {
        margin-top: 2%;
        padding: 0px !important
    }

    .button-list {
        justify-content: space-evenly;
    }

    .heading, .detail {
        text-align: left;
    }

    .details {
        padding-left: 20%;
    }

    th, td {
        text-align: left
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

    .head-title{
        margin-bottom:8%
    }
</style>
";

        /// <summary>
        /// These are plain public properties without [Parameter], so a parent cannot set them
        /// through attributes. UserName changes only when Click runs.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SearchItem { get; set; }

        /// <summary>
        /// Every frame carries a literal sequence number tied to its position in the code. The diff
        /// between renders matches frames by these numbers, so a number must stay fixed for its
        /// call site. Each OpenElement or OpenComponent must be closed by its matching Close call
        /// in reverse order; otherwise the builder throws or nests the markup wrongly.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence 0 puts the style block ahead of the outer grid div. The grid, inner and
            // cell divs opened next stay open until the last three CloseElement calls.
            builder.AddMarkupContent(0, PageStyle);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "mat-layout-grid");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mat-layout-grid-inner");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "mat-layout-grid-cell");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "demo-mat-card-content");
            builder.AddMarkupContent(9, "<img class=\"logo\" src=\"images/logo.png\">\r\n\r\n                ");
            // MatSubtitle2 gets its text through ChildContent. The lambda receives its own
            // builder, and sequence 13 is numbered within that fragment.
            builder.OpenComponent<MatSubtitle2>(10);
            builder.AddAttribute(11, "class", "demo-mat-card-clean-margin");
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(title =>
            {
                title.AddMarkupContent(13, "\r\n                    PRODUCT MANAGEMENT SYSTEM\r\n                ");
            }));
            builder.CloseComponent();
            // This closes the demo-mat-card-content div opened with sequence 7, so the card below
            // is a sibling of the header block inside the grid cell.
            builder.CloseElement();
            builder.AddMarkupContent(14, "\r\n            ");

            builder.OpenComponent<MatCard>(15);
            builder.AddAttribute(16, "class", "demo-mat-card");
            // "Style" with a capital S is passed to MatCard as a component parameter and is not
            // written as a raw HTML attribute.
            builder.AddAttribute(17, "Style", " top: 19%;");
            // The card, its content and its body are three nested fragments. Each inner builder
            // writes only inside the component that its own lambda fills.
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MatCardContent>(19);
                card.AddAttribute(20, "ChildContent", (RenderFragment)(cardContent =>
                {
                    cardContent.OpenComponent<MatBody2>(21);
                    cardContent.AddAttribute(22, "class", " demo-mat-card-content demo-mat-card-clean-margin");
                    cardContent.AddAttribute(23, "ChildContent", (RenderFragment)(body =>
                    {
                        body.AddMarkupContent(24, "<div class=\"head-title\"><p>ESTIMATE BILL</p></div>\r\n                        ");
                        body.OpenElement(25, "div");
                        body.AddAttribute(26, "class", "dot-style row");
                        body.AddMarkupContent(27, "<span class=\"rate-icon \">PR</span>\r\n                            ");
                        body.OpenElement(28, "div");
                        body.AddAttribute(29, "class", "col-4");
                        body.OpenElement(30, "p");
                        body.AddAttribute(31, "style", "text-align:center");
                        body.OpenComponent<MatButton>(32);
                        body.AddAttribute(33, "Raised", true);
                        body.AddAttribute(34, "Style", "text-align:center");
                        // EventCallback.Factory.Create with this as the receiver makes the
                        // framework re-render this component after Click returns.
                        body.AddAttribute(35, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
                        body.AddAttribute(36, "ChildContent", (RenderFragment)(button =>
                        {
                            button.AddContent(37, "PURCHASE AGAIN");
                        }));
                        body.CloseComponent();
                        body.CloseElement();
                        // These three closes end the p, the col-4 div and the "dot-style row" div,
                        // in that order, so the table below starts outside the button row.
                        body.CloseElement();
                        body.CloseElement();
                        body.AddMarkupContent(38, "\r\n\r\n                        ");

                        body.OpenElement(39, "table");
                        body.AddAttribute(40, "style", "width:100%");
                        // The header row is a single markup string. Its five cells line up with
                        // the first five cells of each detail row; the sixth, icon cell has no
                        // header.
                        body.AddMarkupContent(41, "<tr class=\"bill-title\"><td>ITEM CODE</td>\r\n                                <td>ITEM NAME</td>\r\n                                <td>RATE</td>\r\n                                <td>QUANTITY</td>\r\n                                <td>TOTAL AMOUNT</td></tr>\r\n                            ");

                        body.OpenElement(42, "tr");
                        body.AddAttribute(43, "class", "bill-detail");
                        // The cell values are literals. TOTAL AMOUNT is not worked out from RATE
                        // and QUANTITY (23 × 43 would be 989, not 213).
                        body.AddMarkupContent(44, "<td>1234</td>\r\n                                <td>ABCD</td>\r\n                                <td style=\"text-align:center\">23</td>\r\n                                <td style=\"text-align:center\">43</td>\r\n                                <td style=\"text-align:center\">213</td>\r\n                                ");
                        body.OpenElement(45, "td");
                        // The delete icon has no click handler, so pressing it changes nothing.
                        body.OpenComponent<MatIcon>(46);
                        body.AddAttribute(47, "Icon", "delete");
                        body.CloseComponent();
                        body.CloseElement();
                        body.CloseElement();
                        body.AddMarkupContent(48, "\r\n                            ");

                        // This second row repeats the first row's content under its own sequence
                        // numbers, 49–54, so the diff keeps the two rows apart.
                        body.OpenElement(49, "tr");
                        body.AddAttribute(50, "class", "bill-detail");
                        body.AddMarkupContent(51, "<td>1234</td>\r\n                                <td>ABCD</td>\r\n                                <td style=\"text-align:center\">23</td>\r\n                                <td style=\"text-align:center\">43</td>\r\n                                <td style=\"text-align:center\">213</td>\r\n                                ");
                        body.OpenElement(52, "td");
                        body.OpenComponent<MatIcon>(53);
                        body.AddAttribute(54, "Icon", "delete");
                        body.CloseComponent();
                        body.CloseElement();
                        body.CloseElement();

                        // This closes the table opened with sequence 39 and so ends the body
                        // fragment's content.
                        body.CloseElement();
                    }));
                    cardContent.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();

            // These three closes end the cell, inner and grid divs opened with sequences 5, 3 and
            // 1.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// This assigns a fixed string to UserName. The event callback then triggers a re-render.
        /// </summary>
        private void Click(MouseEventArgs e)
        {
            UserName = "Jordan";
        }
    }
}
