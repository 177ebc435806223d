/*
 * Backs the cart page by showing the cart held by the injected articles service and sending each
 * add or subtract to that service, re-rendering afterwards. Cancelling needs a confirmation step
 * before the cart is emptied. Paying reads the kiosk configuration to choose the next route.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenvevo.Library.Util;
using Kiosko.Models;
using Kiosko.Services;
using Kiosko.Services.Articles;
using Kiosko.Services.Database;
using Kiosko.Utils;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace Kiosko.Components.Pages;

public partial class Cart: ComponentBase
{
    [Inject] private KioskDatabase kioskDatabase { get; set; }
    [Inject] private IJSRuntime jsRuntime { get; set; }
    [Inject] private ArticlesService articlesService { get; set; }
    [Inject] NavigationManager Navigation { get; set; }

    private Models.Cart? currentCart { get; set; }
    private List<CartItem> cartItems { get; set; }

    private Models.CartItem selectedCartItem { get; set; }

    /// <summary>
    /// Only opens the confirmation; the cart stays untouched until confirmCancel, and discard
    /// closes it again.
    /// </summary>
    private bool cancelModal = false;

    private Services.Database.Models.Configuration kioskConfiguration;

    private string placeText { get; set; }

    protected override Task OnInitializedAsync()
    {
        currentCart = articlesService.cart;
        // Takes the same list object as the service's cart, not a copy.
        cartItems = articlesService.cart.cartItems;
        placeText = Utilities.GetPlaceName(articlesService.selectedPlace);
        return base.OnInitializedAsync();
    }
    private async void addElement(Models.CartItem item)
    {
        articlesService.addItemInCart(item);
        StateHasChanged();
    }
    private async void substractElement(Models.CartItem item)
    {
        articlesService.substractItemInCart(item);
        StateHasChanged();
        // Checked after the service has removed the item; once no lines remain, there is nothing
        // left to show, so the page returns home.
        if (articlesService.cart.cartItems.Count < 1)
        {
            Navigation.NavigateTo("/home");
        }
    }
    private void SelectItem(Models.CartItem item)
    {
        selectedCartItem = item;
    }

    private void HideItem()
    {
        selectedCartItem = null;
    }
    
    private void goBack()
    {
        Navigation.NavigateTo("/home");
    }

    private void cancel()
    {
        cancelModal = true;
    }

    private async void pay()
    {
        kioskConfiguration = await kioskDatabase.GetConfiguration();
        // The counter or table step only appears when the configuration offers table service;
        // otherwise the flow goes straight to payment.
        if (kioskConfiguration.HasTableServiceAvailable)
        {
            Navigation.NavigateTo("/grabcountertablelocalization");
        }
        else
        {
            Navigation.NavigateTo("/payment");
        }
    }
    
    private void discard()
    {
        cancelModal = false;
    }
    
    private void confirmCancel()
    {
        articlesService.emptyCart();
        Navigation.NavigateTo("/");
    }
}
