/*
 * Renders the kiosk's main ordering page as a hand-built render tree. It draws a sidebar of
 * families and a language flag, a catalog with group tabs and article tiles, an order bar, and,
 * when needed, an article detail component or a cancel dialog. All catalog data is read from the
 * injected articles service's tree of groups, families and articles. The page itself holds only
 * the selected group, family and article, plus the order-bar and dialog flags. Taps change that
 * state and the tree is rebuilt from it, with tile visibility decided by CSS classes. After the
 * first render, JavaScript shows the flag and fits the title.
 */
using Kiosko.Components.Shared;
using Kiosko.Models;
using Kiosko.Services.Articles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Kiosko.Components.Pages
{
    /// <summary>
    /// Routed at /home. Its handlers lead back to '/', on to /placeselector from the flag, and to
    /// /cart from the order button.
    /// </summary>
    [Route("/home")]
    public class Home : ComponentBase
    {
        #region injections

        [Inject]
        private NavigationManager Navigation { get; set; }

        /// <summary>
        /// Shared source of the catalog tree, settings, cart and chosen place. This page reads all
        /// of them but writes only selectedPlace, and changes the cart only through emptyCart.
        /// </summary>
        [Inject]
        private ArticlesService articlesService { get; set; }

        /// <summary>
        /// Used only after a render or from click handlers, when the elements the scripts address
        /// by id are already in the page.
        /// </summary>
        [Inject]
        private IJSRuntime jsruntime { get; set; }

        #endregion
        #region attributes

        /// <summary>
        /// Selected group, which drives the highlighted tab and the name in the heading. It is
        /// compared by reference with the service's groups.
        /// </summary>
        private Models.Group groupSel;

        /// <summary>
        /// Family whose articles are shown, compared by reference. While it is null, every article
        /// tile is hidden.
        /// </summary>
        private Models.Family familySel;

        /// <summary>
        /// Non-null while the detail overlay is open. Setting it renders both ArticleDetail and the
        /// page mask.
        /// </summary>
        private Models.Article article;


        private int quantity = 1;

        private float totalCost;

        /// <summary>
        /// True only when the cart exists, its item list exists and the list holds at least one
        /// item. It shrinks the page container to 80% and shows the 20% order bar below it. The
        /// same three-part check is repeated wherever the cart may have changed.
        /// </summary>
        private bool intoCart = false;

        /// <summary>
        /// Shows the cancel confirmation dialog and the page mask.
        /// </summary>
        private bool cancelModal = false;

        #endregion

        /// <summary>
        /// Clamps family names to two lines with an ellipsis, so a long name cannot grow the
        /// fixed-aspect family button.
        /// </summary>
        private const string NameClampStyle = "overflow: hidden; text-overflow: ellipsis; display: -webkit-box; -webkit-line-clamp: 2; line-clamp: 2; -webkit-box-orient: vertical;";

        /// <summary>
        /// Sequence numbers are fixed per call site and grouped by helper (sidebar 4–62, catalog
        /// 64–116, order bar 118–169, detail 170–172, dialog 173–199), so the diff can match
        /// elements between renders. Loops reuse the same numbers for every item. The container
        /// closes before the order bar, so the bar sits beneath it. With items in the cart the
        /// heights are 80% plus 20%; otherwise the container takes 100% and the bar is hidden.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container-fluid d-flex");
            builder.AddAttribute(2, "style", "height: " + (intoCart ? "80%" : "100%") + " ; width: 100%;");
            // The mask is drawn inside the container while either overlay is open, whether the
            // article detail or the cancel dialog.
            if (cancelModal || article != null)
                builder.AddMarkupContent(3, "<div id=\"page-mask\"></div>");

            renderSidebar(builder);
            renderCatalog(builder);

            builder.CloseElement();

            renderOrderBar(builder);

            // Added as a sibling after the container and the order bar. Closing it runs
            // hideArticle, and the EventCallback re-renders this page afterwards.
            if (article != null)
            {
                builder.OpenComponent<ArticleDetail>(170);
                builder.AddComponentParameter(171, "article", article);
                builder.AddComponentParameter(172, "OnClose", EventCallback.Factory.Create(this, hideArticle));
                builder.CloseComponent();
            }

            if (cancelModal)
                renderCancelModal(builder);
        }

        /// <summary>
        /// Vertical sidebar on the left 25%: a 15% header holding the logo or the title, then the
        /// family list, then a 10% strip with the language flag.
        /// </summary>
        private void renderSidebar(RenderTreeBuilder builder)
        {
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "height: 100%; width: 25%;");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "d-flex flex-column justify-content-center align-items-center");
            builder.AddAttribute(8, "style", "height: 15%; width: 100%;");
            // With a logo, the title is a small caption under it. Without one, the title is larger
            // text whose size FontSizeAdapt adjusts.
            if (!string.IsNullOrEmpty(articlesService.settings.Logo))
            {
                builder.OpenElement(9, "img");
                builder.AddAttribute(10, "class", "notranslate");
                builder.AddAttribute(11, "src", articlesService.settings.Logo);
                builder.AddAttribute(12, "style", "height: 70%;");
                builder.CloseElement();

                builder.OpenElement(14, "p");
                builder.AddAttribute(15, "class", "m-0 small notranslate");
                builder.AddContent(16, articlesService.settings.TitleText);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(17, "p");
                builder.AddAttribute(18, "id", "TitleContainerText");
                builder.AddAttribute(19, "class", "m-0 notranslate");
                builder.AddAttribute(20, "style", "font-size: 2vw; text-align: center; color: #000000; font-style:italic; font-weight: 70; text-shadow: 2px 2px 4px #000000;");
                // This is a plain string attribute, so it reaches the DOM as an inline script call
                // to FontSizeAdapt, not as a .NET handler. A paragraph raises no change event, so
                // OnAfterRenderAsync fits the title once it is in the page.
                builder.AddAttribute(21, "onchange", "FontSizeAdapt('TitleContainerText')");
                builder.AddContent(22, articlesService.settings.TitleText);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "familyBar");
            // Families from every group are listed in one column in group order, not only those of
            // the selected group. With no catalog loaded, the list is empty.
            if (articlesService.root?.Groups != null)
            {
                foreach (Models.Group group in articlesService.root.Groups)
                {
                    foreach (Models.Family family in group.Families)
                        renderFamily(builder, family);
                }
            }
            builder.CloseElement();

            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "d-flex justify-content-center align-items-center");
            builder.AddAttribute(57, "style", "height: 10%; width: 100%;");
            builder.OpenElement(58, "img");
            builder.AddAttribute(59, "id", "homeLanguageFlag");
            // The src is empty in the render tree. Tapping the image leaves for /placeselector.
            builder.AddAttribute(60, "src", "");
            builder.AddAttribute(61, "style", "width: 48px; height: 48px;");
            builder.AddAttribute(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Navigation.NavigateTo("/placeselector")));
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Draws one family button. With an image, the picture and name sit in a 30/70 grid;
        /// without one, only the name is shown. Both branches set the id to 'f-' plus IdFamilia
        /// (for example 'f-7' for family 7) and add a red left border when the family is selected.
        /// The branches use different sequence numbers, so a family whose image appears or
        /// disappears gets a new element rather than a patched one.
        /// </summary>
        private void renderFamily(RenderTreeBuilder builder, Models.Family family)
        {
            bool selected = family == familySel;
            // Only the selected family's name is bold; the other classes apply to every name.
            string nameClass = (selected ? "fw-bold" : "") + " m-0 text-break text-center";

            if (!string.IsNullOrEmpty(family.Image))
            {
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "id", "f-" + family.IdFamilia.ToString());
                builder.AddAttribute(28, "class", "mb-2");
                builder.AddAttribute(29, "style", "display: grid; grid-template-columns: 30% 70%; grid-template-rows: 100%; aspect-ratio: 1/0.30; " + (selected ? "border: 1px solid #000; border-left: 10px solid #DC3545;" : "border: 1px solid #ccc;") + " border-radius: 5px; width: 100%;");
                builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => selectFamily(family)));

                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "d-flex justify-content-center align-items-center");
                builder.AddAttribute(33, "style", "grid-column: 1; grid-row: 1; height: 100%; width: 100%;");
                builder.OpenElement(34, "img");
                builder.AddAttribute(35, "src", family.Image);
                builder.AddAttribute(36, "style", "width: 100%; height: 100%; object-fit: cover;");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(38, "div");
                builder.AddAttribute(39, "class", "d-flex justify-content-center align-items-center");
                builder.AddAttribute(40, "style", "grid-column: 2; grid-row: 1; height: 100%; width: 100%;");
                builder.OpenElement(41, "p");
                builder.AddAttribute(42, "class", nameClass);
                builder.AddAttribute(43, "style", NameClampStyle);
                builder.AddContent(44, family.Name);
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(45, "div");
                builder.AddAttribute(46, "id", "f-" + family.IdFamilia.ToString());
                builder.AddAttribute(47, "class", "mb-2 d-flex justify-content-center align-items-center");
                builder.AddAttribute(48, "style", "aspect-ratio: 1/0.30; border: 1px solid #ccc; " + (selected ? "border-left: 10px solid #DC3545;" : "") + " border-radius: 5px; width: 100%;");
                builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => selectFamily(family)));
                builder.OpenElement(50, "p");
                builder.AddAttribute(51, "class", nameClass);
                builder.AddAttribute(52, "style", NameClampStyle);
                builder.AddContent(53, family.Name);
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        /// <summary>
        /// Right 75% column: a heading with the selected group's name, a horizontally scrollable
        /// row of group tabs, and a flex-filled container holding every article tile.
        /// </summary>
        private void renderCatalog(RenderTreeBuilder builder)
        {
            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "style", "height: 100%; width: 75%; display:flex; flex-direction:column;");

            builder.OpenElement(66, "div");
            builder.AddAttribute(67, "class", "d-flex justify-content-center align-items-center");
            builder.AddAttribute(68, "style", "flex: 0 0 auto; width: 100%;");
            builder.OpenElement(69, "h1");
            builder.AddAttribute(70, "id", "groupCurrentElectionText");
            builder.AddAttribute(71, "class", "text-center");
            builder.AddAttribute(72, "style", "font-size: 42px; color: white; text-shadow: 2px 2px 4px #000000;");
            builder.AddMarkupContent(73, "Elige tu ");
            builder.OpenElement(74, "span");
            builder.AddAttribute(75, "style", "color: burlywood;");
            // OnInitializedAsync takes the first group, and group or family taps keep it current.
            // Without groups there is no name to show.
            builder.AddContent(76, groupSel?.Name);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(78, "div");
            builder.AddAttribute(79, "class", "d-flex justify-content-center align-items-center gap-1");
            builder.AddAttribute(80, "style", "flex: 0 0 auto; width: 100%; font-size:smaller; overflow-x: auto;");
            if (articlesService.root?.Groups != null)
            {
                foreach (Models.Group group in articlesService.root.Groups)
                    renderGroupTab(builder, group);
            }
            builder.CloseElement();

            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "id", "divAllArticles");
            builder.AddAttribute(92, "class", "boxcontainer");
            builder.AddAttribute(93, "style", "flex: 1; width: 100%;");
            // Every article of every family is emitted on each render, and renderArticle hides
            // those outside the selected family. Changing family therefore only toggles classes.
            // divAllArticles is the element that ScrollToTopById targets.
            if (articlesService.root?.Groups != null)
            {
                foreach (Models.Group group in articlesService.root.Groups)
                {
                    foreach (Models.Family family in group.Families)
                    {
                        foreach (Models.Article item in family.Articles)
                            renderArticle(builder, family, item);
                    }
                }
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// One pill-shaped tab per group, with the id 'g-' plus the group id. The selected tab gets
        /// a thicker border, a light background and bold text, and a tap runs selectGroup.
        /// </summary>
        private void renderGroupTab(RenderTreeBuilder builder, Models.Group group)
        {
            bool selected = group == groupSel;

            builder.OpenElement(81, "div");
            builder.AddAttribute(82, "id", "g-" + group.Id.ToString());
            builder.AddAttribute(83, "class", "d-flex justify-content-center align-items-center p-2");
            builder.AddAttribute(84, "style", " " + (selected ? "border: 3px solid #ccc; background-color: #f4f6f7;" : "border: 1px solid #ccc;") + " border-radius: 25px;");
            builder.AddAttribute(85, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => selectGroup(group)));
            builder.OpenElement(86, "p");
            builder.AddAttribute(87, "class", "text-center " + (selected ? "fw-bold" : "") + " m-0 text-nowrap");
            builder.AddContent(88, group.Name);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// One square tile with the picture in the top 80% and the name and price below it. A tap
        /// opens the detail overlay through showArticle.
        /// </summary>
        private void renderArticle(RenderTreeBuilder builder, Models.Family family, Models.Article item)
        {
            bool hasImage = !string.IsNullOrEmpty(item.Imagen);

            builder.OpenElement(94, "div");
            // Visibility compares article collections, not families, so any family sharing
            // familySel's collection instance is shown as well. Without familySel all are hidden.
            builder.AddAttribute(95, "class", (family.Articles == familySel?.Articles ? "" : "d-none") + " p-2");

            builder.OpenElement(96, "div");
            builder.AddAttribute(97, "id", "a-" + item.Id.ToString());
            builder.AddAttribute(98, "style", "display: grid; grid-template-columns: 100%; grid-template-rows: 80% 20%; aspect-ratio: 1; height: 100%; width: 100%;");
            builder.AddAttribute(99, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => showArticle(item)));

            builder.OpenElement(100, "div");
            builder.AddAttribute(101, "style", "grid-column: 1; grid-row: 1; height: 100%; width: 100%;");
            builder.OpenElement(102, "img");
            // An article without an image shows a placeholder, which is fitted with contain
            // instead of being cropped with cover.
            builder.AddAttribute(103, "src", hasImage ? item.Imagen : "/images/nophotofound.png");
            builder.AddAttribute(104, "style", "width: 100%; height: 100%; " + (hasImage ? "object-fit: cover;" : "object-fit: contain;"));
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(106, "div");
            builder.AddAttribute(107, "class", "d-flex flex-column justify-content-center align-items-center");
            builder.AddAttribute(108, "style", "grid-column: 1; grid-row: 2; height: 100%; width: 100%;");
            builder.OpenElement(109, "p");
            builder.AddAttribute(110, "class", "text-center fw-bold m-0 productName");
            builder.AddContent(111, item.Name);
            builder.CloseElement();
            builder.OpenElement(113, "p");
            builder.AddAttribute(114, "class", "text-center m-0 notranslate");
            // The price is written as stored, with no number format, unlike the cart total.
            builder.AddContent(115, item.Sale_price);
            builder.AddMarkupContent(116, " €");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Bar under the page container, shown only while intoCart is true. It has a header with
        /// the eat-in and takeaway choices (30%), the item count and total (30%), and the cancel
        /// and view-order buttons (40%).
        /// </summary>
        private void renderOrderBar(RenderTreeBuilder builder)
        {
            builder.OpenElement(118, "div");
            builder.AddAttribute(119, "style", "height:20%; width: 100%;display:" + (intoCart ? "block" : "none"));

            builder.OpenElement(120, "div");
            builder.AddAttribute(121, "class", "bg-dark p-1");
            builder.AddAttribute(122, "style", "height:30%; width: 100%;");
            builder.OpenElement(123, "div");
            builder.AddAttribute(124, "class", "row h-100 g-0");
            builder.AddMarkupContent(125, "<div class=\"col d-flex justify-content-start align-items-center\"><h2 class=\"fw-bold text-white m-0\">Tu pedido</h2></div>");

            builder.OpenElement(126, "div");
            builder.AddAttribute(127, "class", "col-auto d-flex justify-content-center align-items-center gap-1 p-1");
            // The chosen place is highlighted in green. Tapping an option writes it into the
            // shared service and re-renders.
            builder.AddAttribute(128, "style", articlesService.selectedPlace == Models.Place.EatIn ? "background-color: #51c75c;" : "");
            builder.AddAttribute(129, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                articlesService.selectedPlace = Models.Place.EatIn;
                StateHasChanged();
            }));
            builder.AddMarkupContent(130, "<p class=\"m-0 text-white fw-bold\">Comer aquí</p>\r\n<img class=\"placeicon\" src=\"/images/eat-in-white.png\" style=\"height: 26px; width: 26px;\">");
            builder.CloseElement();

            builder.OpenElement(132, "div");
            builder.AddAttribute(133, "class", "col-auto d-flex justify-content-center align-items-center gap-1 p-1");
            builder.AddAttribute(134, "style", articlesService.selectedPlace == Models.Place.Takeaway ? "background-color: #51c75c;" : "");
            builder.AddAttribute(135, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                articlesService.selectedPlace = Models.Place.Takeaway;
                StateHasChanged();
            }));
            builder.AddMarkupContent(136, "<p class=\"m-0 text-white fw-bold\">Para llevar</p>\r\n<img class=\"placeicon\" src=\"/images/take-away-white.png\" style=\"height: 26px; width: 26px;\">");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(138, "div");
            builder.AddAttribute(139, "class", "d-flex justify-content-between align-items-center px-1");
            builder.AddAttribute(140, "style", "height:30%; width: 100%;");
            builder.OpenElement(141, "p");
            builder.AddAttribute(142, "class", "m-0 fs-4");
            builder.AddContent(143, "Productos: ");
            builder.OpenElement(144, "span");
            builder.AddAttribute(145, "class", "notranslate");
            // When there is no cart, both values are null and the spans stay empty.
            builder.AddContent(146, articlesService.cart?.NumberOfItems);
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(148, "p");
            builder.AddAttribute(149, "class", "m-0 fs-4");
            builder.AddContent(150, "Total: ");
            builder.OpenElement(151, "span");
            builder.AddAttribute(152, "class", "notranslate");
            // F2 always shows two decimals in the current culture's format, so a total of 12.5
            // appears as 12.50 or 12,50.
            builder.AddContent(153, articlesService.cart?.Total.ToString("F2"));
            builder.AddMarkupContent(154, " €");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(156, "div");
            builder.AddAttribute(157, "class", "d-flex justify-content-between pb-3 px-1");
            builder.AddAttribute(158, "style", "height:40%; width: 100%;");
            builder.OpenElement(159, "button");
            builder.AddAttribute(160, "class", "btn-1 btn-red");
            builder.AddAttribute(161, "style", "font-size: 2vmax; width:48%;");
            builder.AddAttribute(162, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, cancel));
            builder.AddContent(163, "Cancelar pedido");
            builder.CloseElement();
            builder.OpenElement(165, "button");
            builder.AddAttribute(166, "class", "btn-1 btn-yellow");
            builder.AddAttribute(167, "style", "font-size: 2vmax; width:48%;");
            builder.AddAttribute(168, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, goToCart));
            builder.AddContent(169, "Ver pedido");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Dialog made visible by its inline display: block and centered by the translate. No runs
        /// discard and Sí runs confirmCancel.
        /// </summary>
        private void renderCancelModal(RenderTreeBuilder builder)
        {
            builder.OpenElement(173, "div");
            builder.AddAttribute(174, "class", "modal");
            builder.AddAttribute(175, "id", "cancelModal");
            builder.AddAttribute(176, "tabindex", "-1");
            builder.AddAttribute(177, "role", "dialog");
            builder.AddAttribute(178, "aria-labelledby", "cancelModalTitle");
            builder.AddAttribute(179, "style", "display: block;width:60%;left:50%;top:50%;transform: translate(-50%, -50%);");

            builder.OpenElement(180, "div");
            builder.AddAttribute(181, "class", "modal-dialog modal-dialog-centered modal-sm");
            builder.AddAttribute(182, "role", "document");
            builder.OpenElement(183, "div");
            builder.AddAttribute(184, "class", "modal-content");
            builder.AddMarkupContent(185, "<div class=\"modal-header\"><h5 class=\"modal-title\" id=\"cancelModalLongTitle\">Cancelar pedido</h5></div>");
            builder.AddMarkupContent(186, "<div class=\"modal-body\">\r\n¿Está seguro de que desea cancelar su pedido actual? <br>\r\nTendrá que volver a seleccionar todos los artículos.\r\n</div>");

            builder.OpenElement(187, "div");
            builder.AddAttribute(188, "class", "modal-footer");
            builder.OpenElement(189, "button");
            builder.AddAttribute(190, "type", "button");
            builder.AddAttribute(191, "class", "btn btn-secondary");
            builder.AddAttribute(192, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, discard));
            builder.AddContent(193, "No");
            builder.CloseElement();
            builder.OpenElement(195, "button");
            builder.AddAttribute(196, "type", "button");
            builder.AddAttribute(197, "class", "btn btn-danger");
            builder.AddAttribute(198, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, confirmCancel));
            builder.AddMarkupContent(199, "Sí");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Runs before the first render. Without a catalog it returns at once, leaving no selection
        /// and intoCart false, so the lists render empty. Otherwise it selects the first group and
        /// that group's first family, and derives intoCart from the cart. Any exception is logged
        /// with a 'Home-&gt;' prefix and swallowed, so the page still renders with whatever was set
        /// before the failure.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            try
            {
                if (articlesService.root == null)
                {
                    return base.OnInitializedAsync();
                }
                // With no groups, or a first group without families, the selections stay null.
                groupSel = articlesService.root.Groups.FirstOrDefault();
                familySel = groupSel?.Families.FirstOrDefault();
                intoCart = articlesService.cart != null && articlesService.cart.cartItems != null && articlesService.cart.cartItems.Count > 0;
            }
            catch (Exception ex)
            {
                articlesService._logger.LogError("Home->" + ex.Message);
            }

            return base.OnInitializedAsync();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Only on the first render, once the flag image and the title are in the page.
            if(firstRender)
            {
                await jsruntime.InvokeVoidAsync("ShowFlagInHome");
                // FontSizeAdapt targets the title paragraph, which exists only when no logo is
                // configured.
                await jsruntime.InvokeVoidAsync("FontSizeAdapt", "TitleContainerText");
            }

            // intoCart is recomputed after every render. No re-render is requested here, so a
            // change takes effect on the next render.
            intoCart = articlesService.cart != null && articlesService.cart.cartItems != null && articlesService.cart.cartItems.Count > 0;
        }

        /// <summary>
        /// Selects the tapped group and its first family, requests a render, then scrolls the
        /// article container back to the top. If the group has no families, familySel keeps the
        /// previous family, so that family's articles stay visible under the new tab.
        /// </summary>
        private async void selectGroup(Models.Group g)
        {
            groupSel = g;
            if (groupSel != null)
            {
                if (groupSel.Families.Any())
                    familySel = groupSel.Families.First();
            }
            StateHasChanged();
            await jsruntime.InvokeVoidAsync("ScrollToTopById", "divAllArticles");
        }

        /// <summary>
        /// Selects the family and takes as group whichever group's family list contains it, so a
        /// sidebar tap also moves the group tab and heading. If no group contains the family,
        /// groupSel becomes null and no tab is highlighted.
        /// </summary>
        private async void selectFamily(Models.Family f)
        {
            familySel = f;
            groupSel = articlesService.root.Groups.FirstOrDefault(g => g.Families.Contains(f));

            StateHasChanged();
            await jsruntime.InvokeVoidAsync("ScrollToTopById", "divAllArticles");
        }

        /// <summary>
        /// Opens the detail overlay; the mask appears in the same render.
        /// </summary>
        private void showArticle(Models.Article selectedArticle)
        {
            article = selectedArticle;
            StateHasChanged();
        }

        /// <summary>
        /// Passed to ArticleDetail as OnClose. intoCart is recomputed so the order bar matches the
        /// cart's current contents once the detail closes. The EventCallback re-renders this page
        /// after it returns.
        /// </summary>
        private void hideArticle()
        {
            intoCart = articlesService.cart != null && articlesService.cart.cartItems != null && articlesService.cart.cartItems.Count > 0;
            article = null;
        }

        /// <summary>
        /// With an empty cart there is nothing to confirm, so it returns to the landing page.
        /// Otherwise it opens the confirmation dialog.
        /// </summary>
        private void cancel()
        {
            if (articlesService.cart.NumberOfItems == 0)
                Navigation.NavigateTo("/");
            else
                cancelModal = true;
        }

        private void discard()
        {
            cancelModal = false;
        }

        /// <summary>
        /// Empties the cart through the service and recomputes intoCart, which hides the order bar
        /// once no items remain. The page stays on /home.
        /// </summary>
        private void confirmCancel()
        {
            articlesService.emptyCart();
            intoCart = articlesService.cart != null && articlesService.cart.cartItems != null && articlesService.cart.cartItems.Count > 0;
            cancelModal = false;
        }

        /// <summary>
        /// Leaves for /cart only when the cart has items; otherwise the button does nothing.
        /// </summary>
        private void goToCart()
        {
            if (intoCart)
                Navigation.NavigateTo("/cart");
        }
    }
}
