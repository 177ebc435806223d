/*
 * Checks the kiosk's startup path with bUnit. Start renders from a given path and asserts where it
 * lands, while SetUp runs the setup wizard and saves a configuration. The tests then edit that
 * stored configuration through Database to force other outcomes. Lines logged by the backend in
 * Servers.Backend.Lines confirm which calls the wizard and the business check made.
 */
using Bunit;
using Kiosko.Services.GlobalVariables;

namespace Kiosko.Tests;

/// <summary>Jobs 1 to 3: the start, the setup wizard and the business check.</summary>
public class StartTests : KioskTest
{
    [Fact]
    public void Without_a_saved_configuration_the_start_opens_the_wizard()
    {
        // With no saved configuration, the start is expected to end on /login.
        Start("/login");
    }

    [Fact]
    public async Task The_wizard_saves_the_configuration_and_the_start_shows_the_landing_with_its_banner()
    {
        await SetUp(cardTerminal: "127.0.0.1", tableService: true);

        var saved = await Database.GetConfiguration();
        // One tuple compares the saved identifiers, the card terminal address passed to SetUp and
        // the table service flag.
        Assert.Equal(("5f0c2a1e-7b3d-4c8e-9a61-2d4e8b1f0c37", 1, true, "127.0.0.1", true), (saved.Uuid, saved.IdTerminal, saved.HasPaymentConfigured, saved.YavinIP, saved.HasTableServiceAvailable));
        Assert.Equal(("""{"Ip":"127.0.0.1","Port":9100}""", null), (saved.NetPrinter, saved.UsbPrinter));
        Assert.Equal((1, 1, 11, 203, 1), (saved.IdUser, saved.IdTrat, saved.IdCount, saved.IdCharge, saved.IdBank));
        Assert.Contains("kiosk created: 5f0c2a1e-7b3d-4c8e-9a61-2d4e8b1f0c37/1 (IsKiosk True)", Servers.Backend.Lines);
        Assert.Equal("/", Path);

        // The banner check waits until changeBanner has been called with the loaded home images.
        Start("/").WaitForAssertion(() => Assert.True(Scripts.Called("changeBanner", Articles.settings.Homeimages!)));
        // The landing loads the settings again, so they are read once that has finished.
        Eventually(() => Assert.Equal("Casa Ejemplo", Articles.settings.TitleText));
        Assert.Contains("Bienvenidos a Casa Ejemplo", Articles.settings.Homeimages);
    }

    [Fact]
    public async Task A_wrong_password_keeps_the_first_step_and_Volver_goes_one_step_back()
    {
        // With a wrong password the wizard stays on its first step, which has no Volver link.
        var login = await SetUp(password: "otra");
        Assert.Contains("Inicio de sesión", login.Find("h1").TextContent);
        Assert.Empty(login.FindAll(".goback"));

        login.Find("#loginpassword").Change("kiosko2026");
        // After the password is corrected, two Next steps move past company selection to the
        // terminal step, and Volver then returns to company selection.
        await Next(login);
        await Next(login);
        Assert.Contains("Terminal de este kiosko", login.Find("h1").TextContent);
        await login.Find(".goback").ClickAsync(new());
        Assert.Contains("Selecciona tu empresa", login.Find("h1").TextContent);
    }

    [Fact]
    public async Task Settings_the_backend_does_not_give_open_the_out_of_service_page()
    {
        await SetUp();
        var saved = await Database.GetConfiguration();
        // Replacing the Uuid with one the backend does not know makes the settings request fail on
        // the next start.
        saved.Uuid = "negocio-desconocido";
        await Database.UpdateConfiguration(saved);

        Start("/outofservice");
        Assert.Equal(GlobalVariablesData.TypeOfErrorEnum.ErrorConexionInternet, GlobalVariablesData.Instance.TypeOfError);
        Assert.NotEmpty(GlobalVariablesData.Instance.OutOfService.Body);
    }

    [Fact]
    public async Task After_24_hours_the_refused_business_check_deletes_the_configuration()
    {
        await SetUp();
        var saved = await Database.GetConfiguration();
        // Going back 25 hours puts the last check past 24 hours, so init runs the business check,
        // which the backend refuses; init then returns false and the configuration is deleted.
        saved.LastCheck = DateTime.UtcNow.AddHours(-25);
        await Database.UpdateConfiguration(saved);

        Assert.False(await Articles.init());
        Assert.Null(await Database.GetConfiguration());
        Assert.Contains("business check: 5f0c2a1e-7b3d-4c8e-9a61-2d4e8b1f0c37/1 refused", Servers.Backend.Lines);
    }
}
