/*
 * Shows one article in a fullscreen modal built directly with RenderTreeBuilder. The user either
 * picks a quantity or, when the article's Combineds JSON is not empty, steps through groups of
 * combined items and picks items from each. OnInitialized deserializes that JSON into
 * rootCombinado and opens the first group. Each tap on an item changes selectedCombinedList, and
 * RefreshRemainingCombineds then recomputes confirmed and calls JavaScript to repaint tile borders
 * and group icons. Selection lives both in the C# list and in the DOM borders, and CheckboxChanged
 * reads the border to decide whether a tap adds or removes. confirm adds the chosen quantity to
 * any matching cart line, passes the article to articlesService.modifyItemInCart and raises
 * OnClose.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Kiosko.Models;
using Kiosko.Services.Articles;
using Kiosko.Utils;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Components.Web;


namespace Kiosko.Components.Shared;

public class ArticleDetail : LayoutComponentBase
{
    /// <summary>
    /// Style string for the Atras and Siguiente buttons in the combined-group footer.
    /// </summary>
    private const string NavigationButtonStyle = "width: 25%; height: 100%; padding: 0.1rem 1rem; font-size: 2vmax; border-radius: 16px; font-weight: 700; text-transform: uppercase;";
    /// <summary>
    /// Base style for both Confirmar buttons. BuildFooter appends to it depending on confirmed.
    /// </summary>
    private const string FooterButtonStyle = "width: 25%; height: 100%; padding: 0.1rem 1rem; font-size: 2vmax; ";

    [Inject]
    private IJSRuntime jsruntime { get; set; }

    [Inject]
    private ArticlesService articlesService { get; set; }
    [Parameter]
    public bool isFromCart { get; set; } = false;

    [Parameter] public EventCallback OnClose { get; set; }
    /// <summary>
    /// Holds one entry per group Nombre, each with copies of the items picked in that group.
    /// OnInitialized replaces null with an empty list. CheckboxChanged changes the list in place,
    /// so a list passed in by the parent is the same object that gets modified.
    /// </summary>
    [Parameter] public List<Combinado> selectedCombinedList { get; set; }
    /// <summary>
    /// confirm overwrites Quantity on this object with the summed quantity before passing it to the
    /// cart service.
    /// </summary>
    [Parameter] public Article article { get; set; } = new Article();
    /// <summary>
    /// When set and the article has combineds, confirm removes this exact cart line before adding
    /// the edited menu.
    /// </summary>
    [Parameter] public CartItem cartItemSelected { get; set; }
    private bool confirmed = true; //confirmed es true de inicio, porque si no tienen combinados (bebidas y cubiertos) no se muestra el combinado. En OnAfterRenderAsync se actualiza el valor si hay combinados
    /// <summary>
    /// The group whose items are visible and whose square is highlighted. It is always an element
    /// of rootCombinado.Combinados, which lets the footer compare it by reference.
    /// </summary>
    private Combinado currentCombinado { get; set; }
    /// <summary>
    /// Stays null for articles with an empty Combineds string. Rendering and navigation check that
    /// before using it.
    /// </summary>
    private RootCombinado rootCombinado { get; set; }
    /// <summary>
    /// Starts at 1. ChangeQuantity never takes it below 1, and BuildBody resets it to 1 on every
    /// render of a combined article.
    /// </summary>
    private int newQuantity { get; set; }

    /// <summary>
    /// Sequence numbers are fixed per call site so Blazor's diff can match elements across renders.
    /// Elements emitted inside loops reuse the same numbers on every iteration.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal");
        builder.AddAttribute(2, "tabindex", "-1");
        builder.AddAttribute(3, "role", "dialog");
        builder.AddAttribute(4, "style", "display: block;");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered modal-fullscreen");
        builder.AddAttribute(7, "role", "document");
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "modal-content");

        // Each builder method must close every element it opens, or the three CloseElement calls
        // below would close the wrong wrappers.
        BuildHeader(builder);
        BuildBody(builder);
        BuildFooter(builder);

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "modal-header d-flex justify-content-center align-items-center");
        builder.AddAttribute(12, "style", "height: 25%; padding: 5px;");
        builder.OpenElement(13, "img");
        // Falls back to a placeholder picture when the article has no image path.
        builder.AddAttribute(14, "src", string.IsNullOrEmpty(article.Imagen) ? "/images/nophotofound.png" : article.Imagen);
        builder.AddAttribute(15, "class", "articleimage notranslate");
        builder.AddAttribute(16, "style", "height: 100%;");
        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildBody(RenderTreeBuilder builder)
    {
        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "modal-body");
        builder.AddAttribute(20, "style", "height: 65%;");

        // Body content is skipped entirely when article is null. The empty modal-body div is still
        // emitted and closed.
        if (article != null)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "articleDetail");

            builder.OpenElement(23, "h3");
            builder.AddAttribute(24, "class", "text-center fw-bold");
            builder.AddContent(25, article.Name);
            builder.CloseElement();

            builder.OpenElement(27, "h3");
            builder.AddAttribute(28, "class", "text-center fw-bold price notranslate");
            // Sale_price is written as-is, with the euro sign added as separate markup.
            builder.AddContent(29, article.Sale_price);
            builder.AddMarkupContent(30, " €");
            builder.CloseElement();

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "d-flex justify-content-center align-items-center gap-1");
            // Allergens_list is read as key/value pairs. Only each Value collection is used, and
            // every allergen in it becomes a 24px icon whose file name comes from
            // Utilities.GetAllergenImage.
            foreach (var allergens in article.Allergens_list)
            {
                foreach (var allergen in allergens.Value)
                {
                    builder.OpenElement(34, "img");
                    builder.AddAttribute(35, "src", "/images/allergens/" + Utilities.GetAllergenImage(allergen));
                    builder.AddAttribute(36, "height", "24");
                    builder.AddAttribute(37, "width", "24");
                    builder.CloseElement();
                }
            }
            // Any nonzero Vegan or Vegetarian flag adds a fixed icon after the allergen icons.
            if (article.Vegan != 0)
            {
                builder.AddMarkupContent(38, "<img src=\"/images/allergens/vegan.png\" height=\"24\" width=\"24\">");
            }
            if (article.Vegetarian != 0)
            {
                builder.AddMarkupContent(39, "<img src=\"/images/allergens/vegetarian.png\" height=\"24\" width=\"24\">");
            }
            builder.CloseElement();

            // Combined articles are always ordered one at a time, so no quantity selector is drawn
            // and the quantity is forced back to 1 here.
            if (!string.IsNullOrEmpty(article.Combineds))
            {
                newQuantity = 1;
            }
            else
            {
                BuildQuantitySelector(builder);
            }

            // The group selector is drawn only when the JSON deserialized into at least one group.
            if (!string.IsNullOrEmpty(article.Combineds) && rootCombinado != null && rootCombinado.Combinados.Count > 0)
            {
                BuildCombinedSelector(builder);
            }

            builder.OpenElement(107, "div");
            builder.AddAttribute(108, "class", "d-flex justify-content-center my-2");
            builder.OpenElement(109, "p");
            builder.AddAttribute(110, "class", "m-0 text-center");
            builder.AddContent(111, article.Description);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// The minus and plus buttons call ChangeQuantity. The h4 with id Quantity is also written by
    /// the JavaScript SetQuantity call there.
    /// </summary>
    private void BuildQuantitySelector(RenderTreeBuilder builder)
    {
        builder.OpenElement(40, "div");
        builder.AddAttribute(41, "class", "d-flex justify-content-center align-items-center");

        builder.OpenElement(42, "button");
        builder.AddAttribute(43, "class", "btn btn-light border");
        builder.AddAttribute(44, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeQuantity(false)));
        builder.AddMarkupContent(45, "<i class=\"bi bi-dash-lg\"></i>");
        builder.CloseElement();

        builder.OpenElement(47, "h4");
        builder.AddAttribute(48, "id", "Quantity");
        builder.AddAttribute(49, "class", "text-center fw-bold m-0 p-1 notranslate");
        builder.AddAttribute(50, "style", "width: 3rem;");
        builder.AddContent(51, newQuantity);
        builder.CloseElement();

        builder.OpenElement(53, "button");
        builder.AddAttribute(54, "class", "btn btn-warning");
        builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeQuantity(true)));
        builder.AddMarkupContent(56, "<i class=\"bi bi-plus-lg\"></i>");
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Draws three parts: a grid of clickable group squares, the current group's name and rule, and
    /// the items of every group. Non-current groups are hidden with d-none rather than left out, so
    /// their tiles and the borders JavaScript set on them remain in the DOM while the user switches
    /// groups.
    /// </summary>
    private void BuildCombinedSelector(RenderTreeBuilder builder)
    {
        builder.OpenElement(57, "div");
        builder.AddAttribute(58, "class", "combineds");

        //Cuadrados de los grupos de combinados
        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "style", "display: grid; grid-template-columns: repeat(5, 1fr); grid-auto-rows: 90px; grid-gap: 0; padding: 5px; overflow-y: hidden; justify-items: center; align-items: center;");
        foreach (var comb in rootCombinado.Combinados)
        {
            // Groups are compared by Nombre here, so two groups sharing a name would both be
            // highlighted.
            var borderClass = comb.Nombre == currentCombinado.Nombre ? "border-primary" : "border-dark";
            builder.OpenElement(61, "div");
            // AreElementsInCombinado finds these squares by the combSquare- prefix and the group
            // name to clear them and add icons.
            builder.AddAttribute(62, "id", "combSquare-" + comb.Nombre);
            builder.AddAttribute(63, "class", "border " + borderClass + " m-1 d-flex justify-content-center align-items-center");
            builder.AddAttribute(64, "style", "height: 72px; width: 72px;");
            // The lambda captures this iteration's comb, so each square switches to its own group.
            builder.AddAttribute(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeCombinedGroup(comb)));
            builder.CloseElement();
        }
        builder.CloseElement();

        //Nombre del grupo actual y unidades a seleccionar
        var firstItem = currentCombinado.Items.FirstOrDefault();
        builder.OpenElement(67, "div");
        builder.AddAttribute(68, "class", "row");
        builder.OpenElement(69, "div");
        builder.AddAttribute(70, "class", "col d-flex justify-content-start align-items-center");
        builder.OpenElement(71, "p");
        builder.AddAttribute(72, "class", "m-0 fw-bold text-uppercase");
        builder.AddContent(73, currentCombinado.Nombre);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(75, "div");
        builder.AddAttribute(76, "class", "col-auto d-flex justify-content-center align-items-center");
        builder.OpenElement(77, "p");
        builder.AddAttribute(78, "class", "m-0 fw-bold");
        // The group's rule is read from its first item. Saltar 1 means optional up to Unids; any
        // other value asks for exactly Unids. For example, Saltar 0 with Unids 2 shows "Seleccione
        // 2".
        builder.AddContent(79, firstItem.Saltar == 1 ? $"Selección opcional: Máximo {firstItem.Unids}" : $"Seleccione {firstItem.Unids}");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        //Elementos de cada grupo, solo se muestra el grupo actual
        builder.OpenElement(81, "div");
        foreach (var comb in rootCombinado.Combinados)
        {
            builder.OpenElement(82, "div");
            // Only the current group's item grid is visible. The others get d-none.
            builder.AddAttribute(83, "class", comb.Nombre == currentCombinado.Nombre ? "" : "d-none");
            builder.AddAttribute(84, "style", "display: grid; grid-template-columns: repeat(5, 1fr); grid-auto-rows: max-content; grid-gap: 0; padding: 5px; overflow-y: hidden;");
            foreach (var eleCom in comb.Items)
            {
                var hasImage = !string.IsNullOrEmpty(eleCom.Imagen);

                builder.OpenElement(85, "div");
                builder.AddAttribute(86, "class", "p-1");
                builder.OpenElement(87, "div");
                // CheckboxChanged reads this id's border, and ChangeTheCombos is called with the
                // same id to mark the tile as selected.
                builder.AddAttribute(88, "id", "comboDiv-" + eleCom.Idarticulo.ToString());
                builder.AddAttribute(89, "style", "display: grid; grid-template-columns: 100%; grid-template-rows: 60% 40%; aspect-ratio: 0.75 / 1; height: 100%; width: 100%;");
                // Passes both the item and its group, because selection entries are kept per group
                // name.
                builder.AddAttribute(90, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CheckboxChanged(eleCom, comb)));

                builder.OpenElement(91, "div");
                builder.AddAttribute(92, "style", "grid-column: 1; grid-row: 1; height: 100%; width: 100%;");
                builder.OpenElement(93, "img");
                builder.AddAttribute(94, "src", hasImage ? eleCom.Imagen : "/images/nophotofound.png");
                builder.AddAttribute(95, "style", "width: 100%; height: 100%; " + (hasImage ? "object-fit: cover;" : "object-fit: contain;"));
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(97, "div");
                builder.AddAttribute(98, "class", "d-flex flex-column justify-content-center align-items-center");
                builder.AddAttribute(99, "style", "grid-column: 1; grid-row: 2; height: 100%; width: 100%;");
                builder.OpenElement(100, "p");
                builder.AddAttribute(101, "class", "text-center m-0 text-break");
                builder.AddContent(102, eleCom.Articulo);
                builder.CloseElement();
                builder.OpenElement(104, "p");
                builder.AddAttribute(105, "class", "text-center m-0 fw-bold notranslate");
                // PVP is converted only to test for zero, so a free item shows no price. Otherwise
                // the text uses PVP as it is; for example, PVP "1.50" shows "+ 1.50 €".
                builder.AddContent(106, Convert.ToDouble(eleCom.PVP) == 0d ? "" : "+ " + eleCom.PVP + " €");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Volver is always drawn. Plain articles get a single Confirmar. Combined articles get Atras,
    /// hidden when there are fewer than two groups and disabled on the first group, and Siguiente,
    /// hidden and disabled on the last. Their Confirmar shows only on the last group, so the user
    /// has to reach it to order.
    /// </summary>
    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenElement(113, "div");
        builder.AddAttribute(114, "class", "modal-footer d-flex justify-content-center align-items-center");
        builder.AddAttribute(115, "style", "height: 10%; gap: 3rem;");

        builder.OpenElement(116, "button");
        builder.AddAttribute(117, "class", "btn-1 btn-red");
        builder.AddAttribute(118, "style", "width: 25%; height: 100%; padding: 0.1rem 1rem; font-size: 2vmax;");
        builder.AddAttribute(119, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseComponent));
        builder.AddContent(120, "Volver");
        builder.CloseElement();

        var confirmStyle = FooterButtonStyle + (confirmed ? "" : "disabled: true;");

        // The branch depends on the Combineds string. A combined article whose JSON did not
        // deserialize into a root gets no confirm button at all.
        if (string.IsNullOrEmpty(article.Combineds))
        {
            builder.OpenElement(121, "button");
            builder.AddAttribute(122, "class", "btn-1 btn-yellow");
            builder.AddAttribute(123, "style", confirmStyle);
            builder.AddAttribute(124, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, confirm));
            builder.AddContent(125, "Confirmar");
            builder.CloseElement();
        }
        else if (rootCombinado != null)
        {
            // Reference comparison works because currentCombinado is always taken from this same
            // list.
            var isFirst = ReferenceEquals(currentCombinado, rootCombinado.Combinados.First());
            var isLast = ReferenceEquals(currentCombinado, rootCombinado.Combinados.Last());

            builder.OpenElement(126, "button");
            builder.AddAttribute(127, "class", "btn btn-primary " + (rootCombinado.Combinados.Count < 2 ? "d-none" : ""));
            builder.AddAttribute(128, "style", NavigationButtonStyle);
            builder.AddAttribute(129, "disabled", isFirst);
            builder.AddAttribute(130, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PreviousCombinado));
            builder.AddContent(131, "Atras");
            builder.CloseElement();

            builder.OpenElement(132, "button");
            builder.AddAttribute(133, "class", "btn btn-primary " + (isLast ? "d-none" : ""));
            builder.AddAttribute(134, "style", NavigationButtonStyle);
            builder.AddAttribute(135, "disabled", isLast);
            builder.AddAttribute(136, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextCombinado));
            builder.AddContent(137, "Siguiente");
            builder.CloseElement();

            builder.OpenElement(138, "button");
            builder.AddAttribute(139, "class", "btn-1 btn-yellow " + (isLast ? "" : "d-none"));
            builder.AddAttribute(140, "style", confirmStyle);
            builder.AddAttribute(141, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, confirm));
            builder.AddContent(142, "Confirmar");
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Runs after the parameters are set, so article.Combineds is available. currentCombinado ends
    /// up null when the JSON holds an empty group list.
    /// </summary>
    protected override void OnInitialized()
    {
        newQuantity = 1;
        selectedCombinedList = selectedCombinedList == null ? new List<Combinado>() : selectedCombinedList;
        if (!string.IsNullOrEmpty(article.Combineds))
        {
            rootCombinado = JsonConvert.DeserializeObject<RootCombinado>(article.Combineds);
            currentCombinado = rootCombinado.Combinados.FirstOrDefault();
        }
        StateHasChanged();
    }
    /// <summary>
    /// The work is done only after the first render, because RefreshRemainingCombineds calls
    /// JavaScript that needs the rendered comboDiv and combSquare elements. The eval then resizes
    /// the .articleDetail block once.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            if (!string.IsNullOrEmpty(article.Combineds))
            {
                RefreshRemainingCombineds();
            }
            await jsruntime.InvokeVoidAsync("eval", $"document.querySelector('.articleDetail').style.cssText = 'height: 100%; width: 100%;';");
        }
    }

    /// <summary>
    /// async void so it can serve as a click handler. Nothing awaits it, so an exception here is
    /// not returned to the caller.
    /// </summary>
    private async void confirm()
    {
        if (!string.IsNullOrEmpty(article.Combineds))
        {
            RefreshRemainingCombineds(); //Llamarlo antes de comprobar si confirmed es true. Así nos aseguramos de que el combinado esté actualizado
        }
        if (!confirmed)
        {
            return;
        }
        // Editing an existing menu line: the old line is removed first so it is not counted again
        // in the merge below.
        if (cartItemSelected != null && !string.IsNullOrEmpty(article?.Combineds))
        {
            //El item a modificar tiene que eliminarse, para que se añada despues bien en el AddArticleToCart
            articlesService.cart.cartItems.Remove(cartItemSelected);
        }

        if (!string.IsNullOrEmpty(article?.Combineds))
        {
            //Suma las unidades del item actual a las que se añadian en el carrito
            // A line with the same choices is found by their content, and it is taken out, since
            // the cart service adds the menu as a new line.
            var choices = JsonConvert.SerializeObject(selectedCombinedList);
            // Lines match only when the serialized selections are identical strings. The same
            // items picked in a different order, or in groups listed in another order, do not
            // merge and end up as separate lines.
            var itemInCart = articlesService.cart.cartItems.Find(x => x.article.Id == article?.Id && JsonConvert.SerializeObject(x.selectedCombined) == choices);
            // When no line matches, itemInCart is null. List.Remove then returns false and the
            // quantity below falls back to newQuantity alone.
            articlesService.cart.cartItems.Remove(itemInCart);
            // Example: newQuantity 1 plus a matching line with Quantity 2 gives Quantity 3 on the
            // new line.
            article.Quantity = newQuantity + (itemInCart?.article.Quantity).GetValueOrDefault();

            // The returned task is discarded, so CloseComponent can run before the cart update has
            // finished.
            _ = articlesService.modifyItemInCart(article, selectedCombinedList);
        }
        else
        {
            //Suma las unidades del item actual a las que se añadian en el carrito
            var oldQty = articlesService.cart.cartItems.Find(x => x.article.Id == article?.Id)?.article.Quantity;
            // For plain articles the first line with the same Id supplies the old quantity and is
            // not removed here. For example, picking 2 with 3 already in the cart sends Quantity
            // 5.
            article.Quantity = newQuantity + oldQty.GetValueOrDefault();

            _ = articlesService.modifyItemInCart(article, selectedCombinedList);
        }

        await CloseComponent();
    }

    /// <summary>
    /// Only raises the parent's OnClose callback. Closing the modal is left to the parent.
    /// </summary>
    private async Task CloseComponent()
    {
        await OnClose.InvokeAsync();
    }
    /// <summary>
    /// Whether a tile counts as selected comes from the DOM, not from selectedCombinedList. Only an
    /// inline border exactly equal to the queried string takes the remove branch; any other value,
    /// including no border, takes the select branch.
    /// </summary>
    private async void CheckboxChanged(ElementosCombinado eleCom, Combinado combinado)
    {
        bool isBorderSet = await jsruntime.InvokeAsync<bool>("eval", $"document.getElementById('comboDiv-{eleCom.Idarticulo}').style.border === '3px solid rgb(220, 53, 69)'");

        if (isBorderSet)
        {
            //if SELECTED then REMOVE
            var existingCombinado = selectedCombinedList.FirstOrDefault(c => c.Nombre == combinado.Nombre);
            if (existingCombinado != null)
            {
                // Removes every copy of this article from the group's entry.
                existingCombinado.Items.RemoveAll(item => item.Idarticulo == eleCom.Idarticulo);
                if (existingCombinado.Items.Count == 0)
                {
                    //Si al removerlo se queda el combinado con 0 elementos entonces se remueve completamente el grupo, porque significa que el campo Saltar es 1 y estaba seleccionado 1.
                    selectedCombinedList.Remove(existingCombinado);
                }
            }
        }
        else
        {
            //if NOT SELECTED then SELECT
            var existingCombinado = selectedCombinedList.FirstOrDefault(c => c.Nombre == combinado.Nombre);

            // The first pick in a group creates its entry. Fields are copied into a new
            // ElementosCombinado so the selection does not share objects with rootCombinado.
            if (existingCombinado == null)
            {
                existingCombinado = new Combinado
                {
                    Nombre = combinado.Nombre,
                    Items = new List<ElementosCombinado> {
                        new ElementosCombinado {
                            Idarticulo = eleCom.Idarticulo,
                            Articulo = eleCom.Articulo,
                            PVP = eleCom.PVP,
                            Tax = eleCom.Tax,
                            Saltar = eleCom.Saltar,
                            Unids = eleCom.Unids,
                            Imagen = eleCom.Imagen
                        }
                    }
                };
                selectedCombinedList.Add(existingCombinado);
            }
            else
            {
                // The group's limit is the Unids of its first stored item. Once full, further taps
                // add nothing; for example, with Unids 2 and two items already picked, a third tap
                // is ignored, though the screen is still repainted below.
                if (existingCombinado.Items.Count < existingCombinado.Items.FirstOrDefault()?.Unids)//Si el número de articulos selecccionados es menor a las unidades del combinado, entonces añade uno.
                {
                    existingCombinado.Items.Add(new ElementosCombinado
                    {
                        Idarticulo = eleCom.Idarticulo,
                        Articulo = eleCom.Articulo,
                        PVP = eleCom.PVP,
                        Tax = eleCom.Tax,
                        Saltar = eleCom.Saltar,
                        Unids = eleCom.Unids,
                        Imagen = eleCom.Imagen
                    });
                }
            }
        }
        // Every tap ends with a recheck and repaint, so the tile borders are redrawn from the
        // list.
        RefreshRemainingCombineds(eleCom, combinado);
    }
    /// <summary>
    /// With selections present, each group starts out valid if all its items are optional or it has
    /// an entry. Each of its items found in a selection then sets confirmed to that entry's rule
    /// check. The entry is found by the item's Idarticulo across all entries, not by group name.
    /// The loops stop at the first failing group, so confirmed ends as that failure or as the last
    /// group's result.
    /// </summary>
    private async void RefreshRemainingCombineds(ElementosCombinado eleCom = null, Combinado combinado = null)
    {
        if (string.IsNullOrEmpty(article.Combineds))
        {
            return;
        }

        if (selectedCombinedList != null && selectedCombinedList.Count > 0)
        {
            foreach (var comb in rootCombinado.Combinados)
            {
                // Each group starts from its own state: a group with a required item needs a
                // selection, so a stale result from an earlier group or tap is not carried over.
                confirmed = comb.Items.All(item => item.Saltar != 0) || selectedCombinedList.Any(c => c.Nombre == comb.Nombre);
                foreach (var item in comb.Items)
                {
                    var selectedCombinado = selectedCombinedList.FirstOrDefault(c => c.Items.Any(e => e.Idarticulo == item.Idarticulo));

                    if (selectedCombinado != null)
                    {
                        var currentItemCount = selectedCombinado.Items.Count;
                        // Si Saltar es 1 y el número de artículos seleccionados en el grupo no es mayor que el número máximo de unidades (Unids), continuar.
                        // Si Saltar es 0 y el número de artículos seleccionados en el grupo es igual al número máximo de unidades (Unids), continuar.
                        confirmed = (item.Saltar == 1 && currentItemCount <= item.Unids) || (item.Saltar == 0 && currentItemCount == item.Unids);
                    }

                    // If any combinado doesn't meet the criteria, stop checking
                    if (!confirmed)
                    {
                        break;
                    }
                }
                // If any combinado doesn't meet the criteria, stop checking
                if (!confirmed)
                {
                    break;
                }
            }
        }
        else
        {
            // With nothing picked, the menu counts as complete only when every item in every group
            // is optional. A single item with Saltar 0 makes this false.
            confirmed = rootCombinado.Combinados.SelectMany(comb => comb.Items).All(item => item.Saltar != 0);
        }

        // Repaints the DOM first and then re-renders. As an async void method, callers such as
        // confirm do not wait for this to finish.
        await UpdateUIBasedOnSelection();
        StateHasChanged();
    }

    /// <summary>
    /// UncheckAllCombos clears the marks, then each selected item's tile is marked again, so the
    /// borders CheckboxChanged reads always reflect selectedCombinedList.
    /// </summary>
    private async Task UpdateUIBasedOnSelection()
    {
        await jsruntime.InvokeVoidAsync("UncheckAllCombos");

        if (selectedCombinedList != null && selectedCombinedList.Count > 0)
        {
            foreach (var combinado in selectedCombinedList)
            {
                foreach (var item in combinado.Items)
                {
                    await jsruntime.InvokeVoidAsync("ChangeTheCombos", $"comboDiv-{item.Idarticulo}", true);
                }
            }
        }

        // Not awaited, because AreElementsInCombinado is async void. The group icons may update
        // after this method returns.
        AreElementsInCombinado();
    }
    /// <summary>
    /// Clears the contents of every group square, then adds an icon to the square of each group
    /// that has at least one picked item.
    /// </summary>
    public async void AreElementsInCombinado()
    {
        //resetear iconos primero
        await jsruntime.InvokeVoidAsync("eval", $"document.querySelectorAll('[id^=\"combSquare-\"]').forEach(element => {{ element.innerHTML = '';}});");

        if (selectedCombinedList == null)
        {
            return;
        }
        foreach (var combinado in selectedCombinedList)
        {
            if (combinado.Items != null && combinado.Items.Count > 0)
            {
                await jsruntime.InvokeVoidAsync("PutIconInComboSquare", "combSquare-" + combinado.Nombre);
            }
        }
    }

    /// <summary>
    /// Decreasing stops at 1; for example, pressing minus at 1 leaves the quantity at 1. Increasing
    /// has no upper bound.
    /// </summary>
    private async void ChangeQuantity(bool sum)
    {
        if (!sum)
        {
            newQuantity = newQuantity <= 1 ? newQuantity : newQuantity - 1;
        }
        else
        {
            newQuantity += 1;
        }

        //con esta llamada en js vamos a corregir la cantidad a la que hemos cambiado, siempre va a ser la correcta.
        //puede tardar 1-2 cliks en llegar al número correcto, pero será porque el usuario habrá pulsado muy rápido.
        await jsruntime.InvokeVoidAsync("SetQuantity", newQuantity, "Quantity");
    }
    /// <summary>
    /// Jumping by tapping a group square does not run VerificarCombinado, unlike the Atras and
    /// Siguiente buttons.
    /// </summary>
    private void ChangeCombinedGroup(Combinado c)
    {
        currentCombinado = c;
        StateHasChanged();
    }

    /// <summary>
    /// Going back is also blocked while the current required group has the wrong count.
    /// </summary>
    private async void PreviousCombinado()
    {
        if (currentCombinado != null)
        {
            var currentIndex = rootCombinado.Combinados.IndexOf(currentCombinado);
            if (currentIndex > 0)
            {
                // An alert is shown and the group stays the same when the check fails.
                if (await VerificarCombinado())
                {
                    currentCombinado = rootCombinado.Combinados[currentIndex - 1];
                    StateHasChanged();
                }
            }
        }
    }

    /// <summary>
    /// Moves forward one group only after VerificarCombinado accepts the current one. Nothing
    /// happens on the last group.
    /// </summary>
    private async void NextCombinado()
    {
        if (currentCombinado != null)
        {
            var currentIndex = rootCombinado.Combinados.IndexOf(currentCombinado);
            if (currentIndex < rootCombinado.Combinados.Count - 1)
            {
                if (await VerificarCombinado())
                {
                    currentCombinado = rootCombinado.Combinados[currentIndex + 1];
                    StateHasChanged();
                }
            }
        }
    }

    /// <summary>
    /// Only groups whose first item has Saltar 0 are checked. Optional groups, empty groups and a
    /// null current group all pass. A required group passes only when its entry holds exactly Unids
    /// items; for example, Unids 2 with one item picked shows "(1) ... (2)" and returns false.
    /// </summary>
    private async Task<bool> VerificarCombinado()
    {
        //Si el count de currentCombinado.Items es distinto de cero podemos proceder con las comprobaciones.
        //Comprobaciones:
        //Que el combinado seleccionado no sea 0. Lo que queremos evitar es que el usuario siga hacia adelante sin seleccionar ningún combinado,
        //ya que a veces sabemos que tienen que ser 0 o 1 o varios, depende del saltar.
        if (currentCombinado != null && currentCombinado.Items != null)
        {
            var firstItem = currentCombinado.Items.FirstOrDefault();
            var saltar = firstItem?.Saltar;
            var unids = firstItem?.Unids;
            //saltar es 0 cuando debe haber 1 seleccionado
            if (saltar == 0)
            {
                var selectedCombinado = selectedCombinedList?.FirstOrDefault(c => c.Nombre == currentCombinado.Nombre);
                if (selectedCombinado != null)
                {
                    // A missing Unids counts as 0 in the comparison.
                    var requiredUnids = Convert.ToInt32(unids ?? 0);
                    if (selectedCombinado.Items.Count != requiredUnids)
                    {
                        await jsruntime.InvokeVoidAsync("alert", $"El número de elementos seleccionados ({selectedCombinado.Items.Count}) no coincide con el número requerido ({requiredUnids}).");
                        return false;
                    }
                }
                else
                {
                    //Si no hay combinado currentCombinado en la lista de los seleccionados, el conteo es 0.
                    await jsruntime.InvokeVoidAsync("alert", $"El número de elementos seleccionados (0) no coincide con el número requerido ({unids}).");
                    return false;
                }
            }
        }
        return true;
    }
}
