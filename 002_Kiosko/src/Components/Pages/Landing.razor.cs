/*
 * Shows the start screen: a banner area and a 'Pulse para comenzar' strip, with the whole page
 * acting as one tap target. After the first render it starts the inactivity timer and banner
 * scripts, then loads the catalog through the service's init while a spinner is shown. It then
 * empties the cart if the cart still holds items. A tap leads to /placeselector once loading has
 * finished and both settings and catalog are present.
 */
using Kiosko.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;

namespace Kiosko.Components.Pages
{
    [Route("/")]
    public class Landing : ComponentBase
    {
        #region injections

        [Inject]
        private NavigationManager Navigation { get; set; }

        [Inject]
        private IJSRuntime jsruntime { get; set; }

        [Inject]
        private Services.Articles.ArticlesService articlesService { get; set; }

        #endregion

        /// <summary>
        /// True while init runs; it shows the spinner and makes taps do nothing.
        /// </summary>
        private bool isloading;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "height: 100%; width: 100%;");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToPage));
            builder.AddMarkupContent(3, "<div id=\"banner\" style=\"height:90%; width: 100%;\"></div>");
            builder.AddMarkupContent(4, "<div class=\"d-flex justify-content-center align-items-center bg-dark\" style=\"height:10%; width: 100%;\"><h1 class=\"text-white text-center m-0\">Pulse para comenzar</h1></div>");
            if (isloading)
                builder.AddMarkupContent(5, "<div class=\"spinner\" style=\"position: fixed; top: 50%; left: 50%;\"></div>");
            builder.CloseElement();
        }

        private void GoToPage()
        {
            if (isloading)
                return;

            // If loading left the settings or the catalog unset, it navigates to its own route
            // instead of moving on.
            if (articlesService.settings == null || articlesService.root == null)
            {
                Navigation.NavigateTo("/");
                return;
            }

            Navigation.NavigateTo("/placeselector");
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                await jsruntime.InvokeVoidAsync("setupInactivityTimer", false);
                // Homeimages is read from settings before init runs, so settings must already be
                // set when this page first renders.
                await jsruntime.InvokeVoidAsync("changeBanner", articlesService.settings.Homeimages);
                isloading = true;
                StateHasChanged();
                await articlesService.init();
                isloading = false;
                StateHasChanged();

                if (articlesService.cart.cartItems != null && articlesService.cart.cartItems.Count > 0)
                    articlesService.emptyCart();
            }
        }
    }
}
