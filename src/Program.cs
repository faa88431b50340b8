/*
 * Hosts the App components with interactive server rendering, static assets and antiforgery,
 * redirecting the root path to /login.
 */
using BlazorApp.Pages;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapGet("/", () => Results.Redirect("/login"));
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
