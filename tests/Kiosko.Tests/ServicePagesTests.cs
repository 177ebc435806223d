/*
 * Renders kiosk service pages with bUnit on top of the shared KioskTest base, drives them through
 * clicks and input changes, and checks the markup, the recorded script calls, the navigation path
 * and global state. The settings test needs SetUp to store a configuration first, so that the
 * login form can be prefilled from it. The out-of-service test seeds GlobalVariablesData.Instance
 * before rendering. The filter bar test counts its callbacks in local variables and reads the
 * shared Articles.searchFilter after each step.
 */
using Bunit;
using Kiosko.Components.Pages;
using Kiosko.Panels.RightPanels.Header.Components;
using Kiosko.Services.GlobalVariables;
using Microsoft.AspNetCore.Components;

namespace Kiosko.Tests;

/// <summary>Jobs 14, 15, 17 and 18: settings, out of service, the inactivity timer and the filter bar.</summary>
public class ServicePagesTests : KioskTest
{
    [Fact]
    public async Task The_settings_page_edits_the_configuration_with_the_stored_login_continues_and_asks_before_closing()
    {
        await SetUp();
        var settings = Render<SettingsSelector>();
        // Scripts.Called is asked for a setupInactivityTimer call with the argument false, and
        // rendering the page alone must have made it.
        Assert.True(Scripts.Called("setupInactivityTimer", false));

        // Closing asks for confirmation first, and answering No must remove the question again
        // without closing anything.
        Button(settings, "Cerrar app").Click();
        Assert.Contains("¿Está seguro de que desea cerrar la aplicación?", settings.Markup);
        Button(settings, "No").Click();
        Assert.DoesNotContain("¿Está seguro", settings.Markup);

        // Links are picked by position: the second leads to the start and the first to the login,
        // so reordering the page's links breaks these checks.
        settings.FindAll("a")[1].Click();
        Assert.Equal("/", Path);
        settings.FindAll("a")[0].Click();
        Assert.Equal("/login", Path);
        var login = Render<Login>();
        // Login fills its fields asynchronously from the stored configuration, so the e-mail is
        // awaited with WaitForAssertion; once it is there, the password given to SetUp is expected
        // alongside it.
        login.WaitForAssertion(() => Assert.Equal("kiosko@casaejemplo.es", login.Find("#loginemail").GetAttribute("value")));
        Assert.Equal("kiosko2026", login.Find("#loginpassword").GetAttribute("value"));
    }

    [Fact]
    public void The_out_of_service_page_explains_the_failure_and_five_corner_taps_go_back_to_the_start()
    {
        // OutOfService reads its title, body and error description from the global instance, so
        // they are set before rendering.
        GlobalVariablesData.Instance.OutOfService = new() { Title = "Error en el pago", Body = "Acude a caja.", ErrorDescription = "Detalles: sin respuesta" };
        var page = Render<OutOfService>();
        Assert.True(Scripts.Called("setupInactivityTimer", false));
        Assert.Equal("Error en el pago", page.Find("#errorModalLabel").TextContent);
        // Body comes before ErrorDescription, with one paragraph each.
        Assert.Equal(["Acude a caja.", "Detalles: sin respuesta"], page.FindAll(".modal-body p").Select(p => p.TextContent));

        // The path is moved to /outofservice first, so the next checks can tell a return to /
        // apart from staying put.
        Navigation.NavigateTo("/outofservice");
        // The hidden tap area is found as the div whose inline style starts with a fixed position.
        var corner = page.Find("div[style^='position: fixed']");
        // Four taps leave the page in place, and only the fifth navigates to /.
        for (var i = 0; i < 4; i++)
            corner.Click();
        Assert.Equal("/outofservice", Path);
        corner.Click();
        Assert.Equal("/", Path);
    }

    [Fact]
    public void The_filter_bar_searches_clears_shows_the_legend_lists_all_articles_and_switches_the_view()
    {
        // view starts at -1, so reading 1 at the end proves that OnNotifyFilterChange fired.
        int searches = 0, allArticles = 0, view = -1;
        var bar = Render<FilterBar>(parameters => parameters
            .Add(p => p.mainFamilyName, "Comida")
            .Add(p => p.familyName, "Hamburguesas")
            .Add(p => p.searchFilter, "")
            .Add(p => p.OnSearchFilterStringChanged, () => searches++)
            .Add(p => p.OnAllArticlesClicked, () => allArticles++)
            .Add(p => p.OnNotifyFilterChange, (int value) => view = value));
        Assert.Equal("Hamburguesas", bar.Find("h1").TextContent);
        Assert.Equal("#searchModal", bar.Find("button[data-bs-toggle='modal']").GetAttribute("data-bs-target"));
        bar.Find("#searchModal input").Change("agua");
        Button(bar, "Buscar").Click();
        // The parent's rerender is simulated by passing Articles.searchFilter back in as the
        // searchFilter parameter, which the Buscando heading depends on.
        bar.Render(parameters => parameters.Add(p => p.searchFilter, Articles.searchFilter));
        Assert.Equal(("agua", 1), (Articles.searchFilter, searches));
        Assert.Contains("Buscando: agua", bar.Find("h4").TextContent);

        // Clearing empties the filter and also invokes OnSearchFilterStringChanged, which brings
        // the count to 2.
        bar.Find("img[src='images/cleanFilters.png']").ParentElement!.Click();
        Assert.Equal(("", 2), (Articles.searchFilter, searches));
        Assert.Empty(bar.FindAll("h4"));

        bar.Find("#searchModal input").Change("cola");
        Button(bar, "Buscar").Click();
        // No rerender happens here, and the count still reaches 3 because the callback fires on
        // every search.
        Assert.Equal(("cola", 3), (Articles.searchFilter, searches));

        // Ver estados sits in the menu opened by the oi-menu icon, so the menu is opened again
        // before each menu item.
        bar.Find("i.oi-menu").ParentElement!.Click();
        Button(bar, "Ver estados").Click();
        Assert.Equal("Estado", bar.Find(".modal.show .modal-title").TextContent);
        Assert.Contains("Leyenda", bar.Markup);
        bar.Find(".modal.show .btn-close").Click();
        Assert.DoesNotContain("Leyenda", bar.Markup);

        bar.Find("i.oi-menu").ParentElement!.Click();
        Button(bar, "Todos los artículos").Click();
        // Choosing all articles leaves the filter empty, calls OnAllArticlesClicked once and
        // closes the menu.
        Assert.Equal(("", 1), (Articles.searchFilter, allArticles));
        Assert.DoesNotContain("Elige la opción", bar.Markup);

        // #columnview reports view 1 through OnNotifyFilterChange.
        bar.Find("#columnview").Click();
        Assert.Equal(1, view);
    }
}
