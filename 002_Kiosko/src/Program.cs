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
Program.AddKioskServices(builder.Services);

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

public partial class Program
{
    /// <summary>
    /// The services the components inject, one of each for the whole kiosk as in the MAUI app.
    /// </summary>
    public static void AddKioskServices(IServiceCollection services)
    {
        services.AddSingleton<KioskDatabase>();
        services.AddSingleton<ArticlesService>();
        services.AddSingleton<Config>();
    }
}
