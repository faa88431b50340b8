/*
 * Backs the /login page; its click handler sends the browser to /search without reading the mouse
 * event details.
 */
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorApp.Pages.Authentication
{
    [Route("/login")]
    public partial class Login
    {
        [Inject] NavigationManager NavManager { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SearchItem { get; set; }

        private void Click(MouseEventArgs e)
        {
            // Passing forceLoad false keeps navigation inside the running app instead of reloading
            // the page from the server.
            NavManager.NavigateTo("/search", forceLoad: false);
        }
    }
}
