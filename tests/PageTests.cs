/*
 * Renders the login, product search and cart pages with bUnit, drives them through input changes
 * and clicks, and checks the markup and navigation that result. Services come from the inherited
 * BunitContext, so the NavigationManager read after login is the one the page used.
 */
using BlazorApp.Pages.Authentication;
using BlazorApp.Pages.Cart;
using BlazorApp.Pages.Products;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BlazorApp.Tests
{
    public class PageTests : BunitContext
    {
        [Fact]
        public void LoginGoesToSearch()
        {
            var page = Render<Login>();
            page.FindAll("input")[0].Change("alice");
            page.FindAll("input")[1].Change("secret");
            page.Find("button").Click();

            Assert.Equal("http://localhost/search", Services.GetRequiredService<NavigationManager>().Uri);
        }

        [Fact]
        public void QuantityStaysWithinZeroAndTen()
        {
            var page = Render<SearchProduct>();
            Assert.Contains(".demo-mat-card {", page.Find("style").TextContent);
            // The first inc-dec button, decrement, must start disabled at the lower bound.
            Assert.True(page.FindAll(".inc-dec button")[0].HasAttribute("disabled"));

            // Ten increments reach the upper bound, which disables the increment button.
            for (int i = 0; i < 10; i++)
            {
                page.FindAll(".inc-dec button")[1].Click();
            }
            Assert.Equal("10", page.Find(".current-qty").TextContent);
            Assert.True(page.FindAll(".inc-dec button")[1].HasAttribute("disabled"));

            // Stepping back from 10 to 9 must re-enable increment.
            page.FindAll(".inc-dec button")[0].Click();
            Assert.Equal("9", page.Find(".current-qty").TextContent);
            Assert.False(page.FindAll(".inc-dec button")[1].HasAttribute("disabled"));
        }

        [Fact]
        public void SearchShowsTheProductWithTheTypedItemCode()
        {
            var page = Render<SearchProduct>();
            page.Find("input").Change("2345");
            page.Find(".icon-search").Click();
            // Item code 2345 must fill all eight detail values in this order.
            Assert.Equal(new[] { "2345", "COTTON SAREE", "SINGLE", "55", "450", "520", "600", "750" },
                page.FindAll(".details .value").Select(value => value.TextContent));

            page.Find("input").Change("9999");
            page.Find(".icon-search").Click();
            // An unknown code must leave every value empty, not keep the previous product.
            Assert.All(page.FindAll(".details .value"), value => Assert.Empty(value.TextContent));
        }

        [Fact]
        public void CartShowsTheBillAndPurchaseAgainRunsItsHandler()
        {
            var page = Render<Cart>();
            Assert.Equal(2, page.FindAll("tr.bill-detail").Count);

            // The first button runs the purchase-again handler, observed through the UserName it
            // sets.
            page.Find("button").Click();
            Assert.Equal("Jordan", page.Instance.UserName);
        }
    }
}
