/*
 * Header filter bar that tracks which navigation tab is active, reports it to the parent through
 * OnNotifyFilterChange, and shows the company name from settings. A radio choice records a
 * horizontal or vertical layout in Float. The parent supplies the family names, the search filter
 * and the callbacks through parameters.
 */
using Zenvevo.Library.Models;
using Kiosko.Panels.RightPanels.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;

namespace Kiosko.Panels.RightPanels.Header.Components;
public partial class FilterBar
{
    /// <summary>
    /// Starts on tab 1; NotifyChange resends this value when called without an argument.
    /// </summary>
    private int activeNav = 1;
    /// <summary>
    /// When true the company name comes from settings, otherwise the fixed "Casa Ejemplo" text is
    /// shown.
    /// </summary>
    private bool companyView = true;
    private bool errorView = false;

    [Parameter]
    public bool DefaultView { get; set; } = true;
    [Parameter]
    public string? mainFamilyName { get; set; } = null;
    [Parameter]
    public string? familyName { get; set; } = null;
    [Parameter]
    public EventCallback OnAllArticlesClicked { get; set; } = new EventCallback();
    [Parameter]
    public EventCallback OnNewCompanyConfigured { get; set; } = new();
    [Parameter]
    public EventCallback OnNewErrorConfigured { get; set; } = new();
    [Parameter]
    public EventCallback OnDefaultClick { get; set; } = new();
    [Parameter]
    public EventCallback OnRsClick { get; set; } = new();
    [Parameter]
    public EventCallback OnSortToKitchenClick { get; set; } = new();
    [Parameter]
    public string? searchFilter { get; set; }
    [Parameter]
    public EventCallback<int> OnNotifyFilterChange { get; set; } = new();
    [Parameter]
    public EventCallback OnSearchFilterStringChanged { get; set; } = new();

    [Inject]
    private Kiosko.Services.Articles.ArticlesService articlesService { get; set; }
    [Inject]
    public new Zenvevo.Library.Util.Config Config { get; set; }

    public bool showModal = false;

    /// <summary>
    /// Trimmed so stray spaces in the setting do not show.
    /// </summary>
    private string GetCompanyName()
    {
        return (companyView ? Config.GetSetting("CompanyName") : "Casa Ejemplo").Trim();
    }

    public enum Flow
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Flow is null until either property is set. Assigning Horizontal or Vertical selects that
    /// flow whatever value is assigned, so setting Horizontal to false still makes it horizontal.
    /// </summary>
    public class FloatState
    {
        public Flow? Flow { get; set; }
        public Boolean Horizontal { get { return Flow == FilterBar.Flow.Horizontal; } set { Flow = FilterBar.Flow.Horizontal; } }
        public Boolean Vertical { get { return Flow == FilterBar.Flow.Vertical; } set { Flow = FilterBar.Flow.Vertical; } }
    }

    public FloatState Float = new();

    /// <summary>
    /// -1 means keep the current tab; the parent's callback is awaited before StateHasChanged
    /// re-renders.
    /// </summary>
    private async Task NotifyChange(int value = -1)
    {
        if (value != -1)
        {
            this.activeNav = value;
        }
        Console.WriteLine("invoking");
        await OnNotifyFilterChange.InvokeAsync(activeNav);
        StateHasChanged();
        Console.WriteLine("invoked");
    }

    /// <summary>
    /// Only a value that parses as the boolean true selects horizontal; false, null or unparseable
    /// text all select vertical.
    /// </summary>
    void SelectRadio(ChangeEventArgs e)
    {
        
        if (bool.TryParse(e.Value?.ToString(), out var horizontal) && horizontal)
        {
            Float.Horizontal = true;
            Console.WriteLine("true");
        }
        else
        {
            Float.Vertical = true;
        }
    }

    
}
