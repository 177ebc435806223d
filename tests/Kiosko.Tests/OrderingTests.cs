/*
 * Drives the kiosk's ordering pages through bUnit: rendering Landing, PlaceSelector, Home, Cart
 * and GrabCounterTableLocalization, clicking their elements, then checking the markup, the shared
 * Articles state (catalogue, cart, place, table number), the path navigation ends on and the
 * scripts called. Each test starts with SetUp, and the locator test turns table service on. The
 * helpers Add and AddMenu are handed a rendered Home and fill the cart, so the pages rendered
 * after it see those lines through Articles. The prices the assertions add up come from the
 * catalogue SetUp loads; for example, the classic burger is 8.50 € and a menu as AddMenu fills it
 * is 14.00 €. The last test calls EdgeAlign directly, with no page.
 */
using Bunit;
using Kiosko.Components.Pages;
using Kiosko.Models;
using Cart = Kiosko.Components.Pages.Cart;
using Kiosko.Utils;

namespace Kiosko.Tests;

/// <summary>Jobs 4 to 9: landing, place, menu, article detail, cart and table locator.</summary>
public class OrderingTests : KioskTest
{
    [Fact]
    public async Task The_landing_reloads_the_catalogue_empties_a_cart_left_behind_and_a_tap_opens_the_place_selector()
    {
        await SetUp();
        // A menu goes in the cart first so the landing has a leftover cart to empty.
        AddMenu(Render<Home>());

        var landing = Render<Landing>();
        Eventually(() => Assert.Empty(Articles.cart.cartItems));
        // The landing starts the inactivity timer with false; the place selector, in the next
        // test, starts it with true.
        Assert.True(Scripts.Called("setupInactivityTimer", false));
        landing.Find("div").Click();
        Assert.Equal("/placeselector", Path);
    }

    [Fact]
    public async Task The_place_selector_sets_the_place_hides_the_flags_and_five_corner_taps_open_the_settings()
    {
        await SetUp();
        var place = Render<PlaceSelector>();
        Assert.True(Scripts.Called("ShowLanguagesInPlaceSelector"));
        Assert.True(Scripts.Called("setupInactivityTimer", true));
        Assert.Contains("v." + Microsoft.Maui.ApplicationModel.AppInfo.Current.VersionString, place.Markup);
        Assert.Contains("Casa Ejemplo", place.Markup);

        // The eat-in picture sits inside the link to home. Clicking it sets EatIn and hides the
        // language flags.
        place.Find("a[href='home'] .placediv img[src='/images/eat-in.png']").Click();
        place.WaitForAssertion(() => Assert.Equal(Place.EatIn, Articles.selectedPlace));
        Assert.True(Scripts.Called("HideLanguages"));

        // The fixed corner opens the settings only on the fifth tap; four taps leave the path
        // unchanged.
        var corner = place.Find("div[style^='position: fixed']");
        for (var i = 0; i < 4; i++)
            corner.Click();
        Assert.NotEqual("/settingsselector", Path);
        corner.Click();
        Assert.Equal("/settingsselector", Path);
    }

    [Fact]
    public async Task The_menu_lists_every_family_switches_group_and_shows_the_order_bar_once_the_cart_has_items()
    {
        await SetUp();
        var home = Render<Home>();
        // The family bar lists the families of every group, while the boxes show only the first
        // group's articles.
        Assert.Equal(["Hamburguesas", "Ensaladas", "Refrescos", "Cafés", "Postres caseros"], home.FindAll(".familyBar p").Select(p => p.TextContent));
        Assert.Equal(["Comida", "Bebidas", "Postres"], home.FindAll("[id^='g-'] p").Select(p => p.TextContent));
        Assert.Equal(["Hamburguesa clásica", "Hamburguesa vegana", "Menú hamburguesa"], home.FindAll(".boxcontainer > div:not(.d-none) .productName").Select(p => p.TextContent));
        // The order bar stays hidden while the cart is empty.
        Assert.Contains("display:none", home.Find("div[style^='height:20%']").GetAttribute("style"));

        // Choosing group 2 shows the articles of all its families. Choosing family 22 then narrows
        // the boxes to that family.
        home.Find("#g-2").Click();
        Assert.Equal("Bebidas", home.Find("#groupCurrentElectionText span").TextContent);
        Assert.Equal(["Agua", "Refresco de cola"], home.FindAll(".boxcontainer > div:not(.d-none) .productName").Select(p => p.TextContent));
        home.Find("#f-22").Click();
        Assert.Equal(["Café con leche"], home.FindAll(".boxcontainer > div:not(.d-none) .productName").Select(p => p.TextContent));

        // Two units give the 3.20 € total, 1.60 € each. The page is rendered again before the
        // order bar is read.
        Add(home, 211, 2);
        home.Render();
        Assert.Contains("display:block", home.Find("div[style^='height:20%']").GetAttribute("style"));
        Assert.Equal(["Productos: 2", "Total: 3.20 €"], home.FindAll("div[style^='height:20%'] p.fs-4").Select(p => p.TextContent));

        // Answering No keeps the line; answering Sí empties the cart.
        Button(home, "Cancelar pedido").Click();
        Button(home, "No").Click();
        Assert.Single(Articles.cart.cartItems);
        Button(home, "Cancelar pedido").Click();
        Button(home, "Sí").Click();
        Assert.Empty(Articles.cart.cartItems);

        home.Find("#homeLanguageFlag").Click();
        Assert.Equal("/placeselector", Path);
    }

    [Fact]
    public async Task The_menu_opens_without_a_catalogue_without_groups_or_with_a_first_group_without_families()
    {
        await SetUp();
        // Each case replaces Articles.root. A null catalogue shows no families. No groups leaves
        // the group name empty. A first group with no families is still chosen and shows no
        // article, although the second group has one.
        Articles.root = null!;
        Assert.Empty(Render<Home>().FindAll(".familyBar p"));
        Articles.root = new Root { Groups = [] };
        Assert.Empty(Render<Home>().Find("#groupCurrentElectionText span").TextContent);
        Articles.root = new Root { Groups = [new Group { Name = "Vacío", Families = [] }, new Group { Name = "Bebidas", Families = [new Family { IdFamilia = 1, Name = "Agua", Articles = [new Article { Id = 1, Name = "Agua" }] }] }] };
        var home = Render<Home>();
        Assert.Equal("Vacío", home.Find("#groupCurrentElectionText span").TextContent);
        Assert.Empty(home.FindAll(".boxcontainer > div:not(.d-none)"));
    }

    [Fact]
    public async Task The_article_detail_shows_the_article_and_adds_to_the_quantity_already_in_the_cart()
    {
        await SetUp();
        var home = Render<Home>();
        // Confirming the detail adds one unit; Add then puts two more on the same line, 3 in all.
        home.Find("#a-101").Click();
        Assert.Equal("Hamburguesa clásica", home.Find(".articleDetail h3").TextContent);
        Assert.Equal("8.50 €", home.Find(".articleDetail .price").TextContent);
        Assert.Equal(["gluten.png", "eggs.png", "milk.png", "mustard.png"], home.FindAll(".articleDetail img").Select(img => img.GetAttribute("src")!.Split('/').Last()));
        Button(home, "Confirmar").Click();

        Add(home, 101, 2);
        Assert.Equal(3, Articles.cart.cartItems.Single().article.Quantity);

        home.Find("#a-102").Click();
        // Article 102 shows the vegan icon and, having no photo, the nophotofound picture.
        Assert.Contains("/images/allergens/vegan.png", home.Markup);
        Assert.Contains("/images/nophotofound.png", home.Find(".modal-header img").GetAttribute("src"));
        Button(home, "Confirmar").Click();

        // Two menus go on one line of quantity 2. The total is 3 × 8.50 for the burgers, 9.00 for
        // article 102 and 2 × 14.00 for the menus: 62.50.
        AddMenu(home);
        AddMenu(home);
        Assert.Equal(2, Articles.cart.cartItems.Single(item => item.article.Id == 103).article.Quantity);
        Assert.Equal(3 * 8.5 + 9 + 2 * 14, Articles.cart.Total, 2);
    }

    [Fact]
    public async Task A_quantity_never_goes_below_one()
    {
        await SetUp();
        var home = Render<Home>();
        home.Find("#a-201").Click();
        // The minus button is pressed twice at quantity 1 and SetQuantity keeps 1; the plus button
        // then makes it 2.
        home.Find("button.btn-light.border").Click();
        home.Find("button.btn-light.border").Click();
        Assert.True(Scripts.Called("SetQuantity", 1, "Quantity"));
        home.Find("button.btn-warning").Click();
        Button(home, "Confirmar").Click();
        Assert.Equal(2, Articles.cart.cartItems.Single().article.Quantity);
    }

    [Fact]
    public async Task A_menu_needs_its_required_group_before_moving_on_and_adds_its_surcharges()
    {
        await SetUp();
        var home = Render<Home>();
        home.Find("#a-103").Click();
        // The menu opens on its required drink group, which asks for one.
        Assert.Contains("Seleccione 1", home.Markup);

        // Going on with no drink raises the alert and stays on the drink group.
        Button(home, "Siguiente").Click();
        Assert.True(Scripts.Called("alert", "El número de elementos seleccionados (0) no coincide con el número requerido (1)."));
        Assert.Equal("Bebida", home.Find(".combineds p.text-uppercase").TextContent);

        // Two drinks are tapped, yet the menu ends with a single drink, since the group takes one.
        home.Find("#comboDiv-202").Click();
        home.Find("#comboDiv-201").Click();
        Assert.True(Scripts.Called("PutIconInComboSquare", "combSquare-Bebida"));
        Button(home, "Siguiente").Click();
        Assert.Equal("Postre", home.Find(".combineds p.text-uppercase").TextContent);
        Assert.Contains("Selección opcional: Máximo 1", home.Markup);
        home.Find("#comboDiv-301").Click();
        // Going back and forward again keeps both choices, as the items checked below show.
        Button(home, "Atras").Click();
        Assert.Equal("Bebida", home.Find(".combineds p.text-uppercase").TextContent);
        Button(home, "Siguiente").Click();
        Button(home, "Confirmar").Click();

        var menu = Articles.cart.cartItems.Single();
        Assert.Equal(["Refresco de cola", "Helado"], menu.selectedCombined.SelectMany(c => c.Items!).Select(i => i.Articulo));
        // The menu with cola and ice cream costs 14.00, the price AddMenu's menus have in the
        // other tests.
        Assert.Equal(14.0, Articles.cart.Total, 2);
    }

    [Fact]
    public async Task Required_and_optional_groups_decide_whether_a_menu_can_be_confirmed()
    {
        await SetUp();
        var home = Render<Home>();
        home.Find("#a-103").Click();
        // Jumping straight to the dessert square and confirming adds nothing, since the drink
        // group is still empty.
        home.Find(".combineds [id='combSquare-Postre']").Click();
        Button(home, "Confirmar").Click();
        Assert.Empty(Articles.cart.cartItems);
        // A dessert alone, once the drink is taken back, leaves the required drink group empty.
        home.Find("#comboDiv-301").Click();
        home.Find(".combineds [id='combSquare-Bebida']").Click();
        home.Find("#comboDiv-201").Click();
        home.Find("#comboDiv-201").Click();
        home.Find(".combineds [id='combSquare-Postre']").Click();
        Button(home, "Confirmar").Click();
        Assert.Empty(Articles.cart.cartItems);
        // Tapping the dessert again takes it back, so the menu confirmed next has drink 203 and no
        // dessert, at 13.00.
        home.Find("#comboDiv-301").Click();

        home.Find(".combineds [id='combSquare-Bebida']").Click();
        home.Find("#comboDiv-203").Click();
        home.Find(".combineds [id='combSquare-Postre']").Click();
        Button(home, "Confirmar").Click();
        Assert.Equal(13.0, Articles.cart.Total, 2);

        // A required group of two units takes two different drinks.
        var menu = Articles.root.Groups![0].Families![0].Articles!.Single(article => article.Id == 103);
        // Regex.Replace changes every UNIDS of 1 in the menu's option JSON to 2. After that, the
        // drink group accepts two different drinks, and this second menu adds 12.50.
        menu.Combineds = System.Text.RegularExpressions.Regex.Replace(menu.Combineds!, @"""UNIDS"":\s*1", @"""UNIDS"": 2");
        home.Find("#a-103").Click();
        home.Find("#comboDiv-201").Click();
        home.Find("#comboDiv-202").Click();
        Button(home, "Siguiente").Click();
        Button(home, "Confirmar").Click();
        Assert.Equal(13.0 + 12.5, Articles.cart.Total, 2);
    }

    [Fact]
    public async Task The_cart_lists_the_lines_and_their_totals_changes_quantities_and_orders()
    {
        await SetUp();
        var home = Render<Home>();
        Add(home, 111, 2);
        AddMenu(home);
        Articles.selectedPlace = Place.Takeaway;

        var cart = Render<Cart>();
        // Whitespace inside each line's total is collapsed before comparing. Article 111 twice at
        // 6.50 gives 13.00 and the menu gives 14.00: 27.00 in all.
        Assert.Equal(["Total: 13.00 €", "Total: 14.00 €"], cart.FindAll(".cart-items h6.m-0").Where(h => h.TextContent.Contains("Total")).Select(h => System.Text.RegularExpressions.Regex.Replace(h.TextContent, @"\s+", " ").Trim()));
        Assert.Contains(" - Refresco de cola (", cart.Markup);
        Assert.Contains("27.00 €", cart.Find("h1").TextContent);
        // The place chosen as Takeaway shows as Para llevar.
        Assert.Contains("Para llevar", cart.Find("h5").TextContent);

        // Find takes the first line's buttons, article 111. Plus makes 3 units (27 + 6.50 = 33.50)
        // and two minuses bring it back to 1. At 1 the minus button shows a bin, and a third press
        // removes the line.
        cart.Find(".cart-items button.btn-warning").Click();
        Assert.Equal(33.5, Articles.cart.Total, 2);
        cart.Find(".cart-items button.btn-light").Click();
        cart.Find(".cart-items button.btn-light").Click();
        Assert.Contains("bi-trash", cart.Find(".cart-items button.btn-light i").ClassName);
        cart.Find(".cart-items button.btn-light").Click();
        Assert.Single(Articles.cart.cartItems);

        Button(cart, "Pedir").Click();
        Eventually(() => Assert.Equal("/payment", Path));

        // Cancelling with Sí empties the cart and goes to the start, not the menu.
        Button(cart, "Cancelar").Click();
        Button(cart, "Sí").Click();
        Assert.Empty(Articles.cart.cartItems);
        Assert.Equal("/", Path);
    }

    [Fact]
    public async Task Removing_the_last_line_goes_back_to_the_menu()
    {
        await SetUp();
        Add(Render<Home>(), 201);
        var cart = Render<Cart>();
        // With its only line removed, the cart goes back to /home.
        cart.Find(".cart-items button.btn-light").Click();
        Assert.Empty(Articles.cart.cartItems);
        Assert.Equal("/home", Path);
    }

    [Fact]
    public async Task Modifying_a_menu_from_the_cart_replaces_that_line()
    {
        await SetUp();
        AddMenu(Render<Home>());
        var cart = Render<Cart>();
        // Modificar reopens the menu's options. Tapping 301 and then 302 swaps the dessert, and
        // confirming replaces the line instead of adding one, at 12.50.
        Button(cart, "Modificar").Click();
        cart.Find("#comboDiv-301").Click();
        cart.Find("#comboDiv-302").Click();
        Button(cart, "Confirmar").Click();

        var menu = Articles.cart.cartItems.Single();
        Assert.Equal(["Refresco de cola", "Piña natural"], menu.selectedCombined.SelectMany(c => c.Items!).Select(i => i.Articulo));
        Assert.Equal(12.5, Articles.cart.Total, 2);
    }

    [Fact]
    public async Task With_table_service_the_order_goes_to_the_table_locator_whose_keypad_keeps_three_digits()
    {
        await SetUp(tableService: true);
        Add(Render<Home>(), 201);
        Button(Render<Cart>(), "Pedir").Click();
        Eventually(() => Assert.Equal("/grabcountertablelocalization", Path));

        var locator = Render<GrabCounterTableLocalization>();
        // The first link opens the keypad. Of the keys 0, 1, 2, 3, 4, the leading 0 and the fourth
        // digit are not kept, leaving 123.
        locator.FindAll("a")[0].Click();
        foreach (var key in new[] { "0", "1", "2", "3", "4" })
            locator.FindAll(".modal-body div[style*='grid-column']").First(p => p.TextContent == key).Click();
        Assert.Equal("123", Articles.localizerNumber);
        // Backspace drops the last digit, so the keypad shows 12.
        locator.FindAll(".modal-body div[style*='grid-column']").First(p => p.InnerHtml.Contains("bi-backspace")).Click();
        Assert.Equal("12", locator.Find(".modal-body .fs-2").TextContent);
        Button(locator, "Continuar").Click();
        Assert.Equal("/payment", Path);

        // The second link also leads to payment.
        Render<GrabCounterTableLocalization>().FindAll("a")[1].Click();
        Assert.Equal("/payment", Path);
    }

    [Fact]
    public void Edge_align_fills_a_receipt_line_and_leaves_long_text_whole()
    {
        // The line is 48 characters: 5 for Total, 39 spaces and 4 for 9,50. With bigFont it is 16
        // (5 + 7 + 4). Text of 50 + 1 characters, longer than the width, gets no padding and is
        // not cut.
        Assert.Equal("Total" + new string(' ', 39) + "9,50", Utilities.EdgeAlign("Total", "9,50"));
        Assert.Equal("Total       9,50", Utilities.EdgeAlign("Total", "9,50", bigFont: true));
        Assert.Equal(new string('x', 50) + "1", Utilities.EdgeAlign(new string('x', 50), "1"));
    }
}
