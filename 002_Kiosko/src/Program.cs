using Kiosko.Components;
using Kiosko.Services.Articles;
using Kiosko.Services.Database;
using Microsoft.Extensions.FileProviders;
using Zenvevo.Library.Util;

var builder = WebApplication.CreateBuilder(args);
// Serves the framework's scripts and the referenced projects' assets in every environment, as
// the kiosk runs in Release.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddSingleton<KioskDatabase>();
builder.Services.AddSingleton<ArticlesService>();
builder.Services.AddSingleton<Config>();

var app = builder.Build();

app.UseStaticFiles();
// Bootstrap, bootstrap-icons and open-iconic, installed from npm by the build.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(builder.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.UseAntiforgery();

app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
