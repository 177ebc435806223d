/*
 * Holds static helpers for the kiosk's REST backends. MakeRequestAsync builds each request against
 * one of two base URLs, serializes any body to JSON and adds a bearer token, which GetMySK
 * computes when the caller gives none. Most endpoint wrappers call it and turn a failed or
 * non-success response into null or false, reading success bodies with Newtonsoft. TryYavin uses
 * its own HttpClient and records failures in GlobalVariablesData. The other helpers do local work:
 * mapping allergen images and place names, totalling the cart in cents and padding ticket lines.
 */
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Zenvevo.Api.Controllers;
using Zenvevo.Library.Models.Login;
using Zenvevo.Library.Util;
using Kiosko.Models;
using Kiosko.Services.Database.Models;
using Kiosko.Services.GlobalVariables;
using Newtonsoft.Json.Linq;
using Zenvevo.Library.Models.Brivolin;

namespace Kiosko.Utils;
class Utilities
{

    /// <summary>
    /// Each base URL is read once from an environment variable, with a built-in default.
    /// </summary>
    private static readonly string apiUrl = Environment.GetEnvironmentVariable("KIOSKO_API_URL") ?? "https://api.kiosk.example/api/";
    private static readonly string apiAppsUrl = Environment.GetEnvironmentVariable("KIOSKO_APPS_URL") ?? "https://apps.kiosk.example/api/";
    /// <summary>
    /// The url is appended to the base as given, so it must not begin with a slash. A null method
    /// means GET. Any exception, for example a malformed URI or a network failure, makes this
    /// return null, so callers test for null before IsSuccessStatusCode.
    /// </summary>
    public static async Task<HttpResponseMessage> MakeRequestAsync(string url, HttpMethod? method = null, object? data = null, string? token = null, bool apiApps = false)
    {
        try
        {
            string api = apiApps ? apiAppsUrl : apiUrl;

            HttpRequestMessage request = new HttpRequestMessage
            {
                RequestUri = new Uri(api + url)
            };
            if (method == null)
                method = HttpMethod.Get;
            request.Method = method;
            if (data != null)
            {
                // The request body is written with System.Text.Json, while the wrappers read
                // responses with Newtonsoft.
                var jsonContent = new StringContent(System.Text.Json.JsonSerializer.Serialize(data), System.Text.Encoding.UTF8, "application/json");
                request.Content = jsonContent;
            }

            request.Headers.Add("Accept", "application/json");
            // Callers holding a login token pass it in and skip the GetMySK request.
            if (token == null)
                token = await GetMySK();
            var authToken = new AuthenticationHeaderValue("bearer", token);
            using HttpClient client = new HttpClient
            {
                DefaultRequestHeaders = { Authorization = authToken },
                BaseAddress = request.RequestUri
            };

            return await client.SendAsync(request);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Asks the API for the server date without a token, parses the JSON string as a date with the
    /// invariant culture and passes it to UtilsMethods.MySK. On a non-success status or any
    /// exception it uses the parameterless overload.
    /// </summary>
    private static async Task<string> GetMySK()
    {
        try
        {
            HttpRequestMessage request = new HttpRequestMessage();
            request.RequestUri = new Uri(apiUrl + "Misc/getServerDate");
            request.Method = HttpMethod.Get;
            using HttpClient client = new HttpClient
            {
                BaseAddress = request.RequestUri
            };
            var response = await client.SendAsync(request);
            if (response != null && response.IsSuccessStatusCode)
            {
                return UtilsMethods.MySK(DateTime.Parse(JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync()), System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        catch { }

        return UtilsMethods.MySK();
    }
    /// <summary>
    /// Keys are Spanish snake_case allergen names; "cacahuetes" and "frutos_de_cascara" both map to
    /// peanuts.png, and an unknown key gives an empty string.
    /// </summary>
    public static string GetAllergenImage(string allergen)
    {
        switch (allergen)
        {
            case "gluten":
                return "gluten.png";
            case "crustaceos":
                return "crustaceans.png";
            case "huevos":
                return "eggs.png";
            case "pescado":
                return "fish.png";
            case "cacahuetes":
                return "peanuts.png";
            case "soja":
                return "soya.png";
            case "lacteos":
                return "milk.png";
            case "frutos_de_cascara":
                return "peanuts.png";
            case "apio":
                return "celery.png";
            case "mostaza":
                return "mustard.png";
            case "sesamo":
                return "sesame.png";
            case "dioxido_de_azufre_y_sulfitos":
                return "sulphur.png";
            case "altramuces":
                return "lupin.png";
            case "moluscos":
                return "molluscs.png";
            default:
                return string.Empty;
        }
    }
    internal static string GetPlaceName(Place place)
    {
        return place switch
        {
            Place.Takeaway => "Para llevar",
            Place.EatIn => "Para comer aquí",
            _ => "Tu pedido",
        };
    }
    /// <summary>
    /// settingType is fixed at 1. An exact "[]" body, an empty list or a failed request all give
    /// null; otherwise the first element is returned.
    /// </summary>
    internal static async Task<Settings> GetSettings(string slug)
    {
        
        HttpResponseMessage response = await MakeRequestAsync("SingleWeb/GetSettings?slug=" + slug + "&settingType=" + 1);
        if (response != null && response.IsSuccessStatusCode)
        {
            if (await response.Content.ReadAsStringAsync() != "[]")
            {
                List<Settings> Settings = JsonConvert.DeserializeObject<List<Settings>>(await response.Content.ReadAsStringAsync());
                if (Settings != null && Settings.Count > 0)
                {
                    return Settings.First();
                }
            }
        }
        return null;
    }
    internal static async Task DoSetS3imgs(string uuid)
    {
        // The uuid travels in the token argument, so it is sent as the bearer value in place of
        // the computed one.
        await MakeRequestAsync($"Misc/uploadToS3", HttpMethod.Put, null, uuid);
    }
    /// <summary>
    /// Changes and returns the same Settings instance. TitleText is filled from businessname only
    /// when it is empty, while Dir and Tlf are always overwritten from the first element. On
    /// failure the setting comes back unchanged.
    /// </summary>
    internal static async Task<Settings> DoGetInfo(Settings setting)
    {
        if (setting == null)
            return null;
        var response = await MakeRequestAsync($"SingleWeb/GetBussinesInfo?uuid={setting.Uuid}&idterminal={setting.IdTerminal}");
        if (response != null && response.IsSuccessStatusCode)
        {
            JArray array = JArray.Parse(await response.Content.ReadAsStringAsync());
            if (array != null && array.Any())
            {
                if (string.IsNullOrEmpty(setting.TitleText))
                    setting.TitleText = (string)array.First()["businessname"];
                setting.Dir = (string)array.First()["dir"];
                setting.Tlf = (string)array.First()["tlf"];
            }
        }
        return setting;
    }
    internal static async Task<Root> DoGetArticles(Settings setting)
    {
        var response = await MakeRequestAsync($"SingleWeb/GetAllArticles?uuid={setting.Uuid}&idTerminal={setting.IdTerminal}");
        if (response != null && response.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<Root>(await response.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<LoginResponse> PerformLogin(LoginData loginData)
    {
        var response = await MakeRequestAsync("login", HttpMethod.Post, loginData);
        if (response != null && response.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<LoginResponse>(await response.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<object> CreateKiosk(CreateRestaurantData restaurant)
    {
        var response = await MakeRequestAsync("brivolin/create-restaurant", HttpMethod.Post, restaurant, apiApps: true);
        if (response != null && response.IsSuccessStatusCode)
        {
            return await response.Content.ReadAsStringAsync();
        }
        return null;
    }
    internal static async Task<TotalsResponse> Terminals(LoginResponse response)
    {
        // These lookups take the token from a LoginResponse and ask for page 0 only.
        var responseMessage = await MakeRequestAsync("TERMINALES_RESP/search?Page=0", HttpMethod.Get, null, response.Token);
        if (responseMessage != null && responseMessage.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<Zenvevo.Api.Controllers.TotalsResponse>(await responseMessage.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<TotalsResponse> Customers(LoginResponse response)
    {
        var responseMessage = await MakeRequestAsync($"CLIENTEPROVEEDOR_RESP/strictSearch?Page=0&Criterias=TIPO='C'", HttpMethod.Get, null, response.Token);
        if (responseMessage != null && responseMessage.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<Zenvevo.Api.Controllers.TotalsResponse>(await responseMessage.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<TotalsResponse> Treatment(LoginResponse response, int idTrat)
    {
        var responseMessage = await MakeRequestAsync($"TRATAMIENTOFP_RESP/getitem?id={idTrat}", HttpMethod.Get, null, response.Token);
        if (responseMessage != null && responseMessage.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<Zenvevo.Api.Controllers.TotalsResponse>(await responseMessage.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<TotalsResponse> Users(LoginResponse response, int id)
    {
        var responseMessage = await MakeRequestAsync($"PERSONAL_RESP/getitem?id={id}", HttpMethod.Get, null, response.Token);
        if (responseMessage != null && responseMessage.IsSuccessStatusCode)
        {
            return JsonConvert.DeserializeObject<Zenvevo.Api.Controllers.TotalsResponse>(await responseMessage.Content.ReadAsStringAsync());
        }
        return null;
    }
    internal static async Task<bool> CheckEnabled(Configuration kioskConfiguration)
    {
        // Calls the apps base, with the domain built as "uuid/idTerminal". The result is true only
        // on success with a body that converts to true.
        var responseMessage = await MakeRequestAsync($"brivolin/checkBusinessEnabled?domain={kioskConfiguration.Uuid}/{kioskConfiguration.IdTerminal}", HttpMethod.Get, null, null, true);
        return responseMessage != null && responseMessage.IsSuccessStatusCode && Convert.ToBoolean(await responseMessage.Content.ReadAsStringAsync());
    }
    internal static async Task<string> SendOrder(object order)
    {
        var response = await MakeRequestAsync("Billing/CreateOrUpdateGeneral", HttpMethod.Post, order);
        if (response != null && response.IsSuccessStatusCode)
        {
            return await response.Content.ReadAsStringAsync();
        }
        return null;
    }
    /// <summary>
    /// Sends a GET request to the payment URL and returns the response; on failure it stores the error in GlobalVariablesData so the result can be checked.
    /// </summary>
    /// <param name="url">The URL where you want to send the GET request.</param>
    /// <param name="timeSpan">The waiting time before throwing a timeout exception.</param>
    /// <returns>Completes with the server's response if successful.</returns>
    internal static async Task<string> TryYavin(string url, TimeSpan timeSpan)
    {
        // Sends no token. A non-success status still returns its body, and only exceptions, a
        // timeout among them, take the error path.
        using var httpClient = new HttpClient();

        //It indicates if it should expire conexion
        httpClient.Timeout = timeSpan; // You can adjust the timeout as needed

        try
        {

            HttpResponseMessage response = await httpClient.GetAsync(url);
            return await response.Content.ReadAsStringAsync();

        }
        catch (Exception e)
        {
            GlobalVariablesData GVD = GlobalVariablesData.Instance;
            // Replaces the whole OutOfService object, so any earlier title, body or description is
            // dropped.
            GVD.OutOfService = new OutOfServiceModel
            {
                Title = "Error en el pago",
                Body = "No se ha podido completar tu pedido ni tu pago, por favor acude a caja.",
                ErrorDescription = $"Error al intentar acceder a la URL: {url}. Detalles: {e.Message}"
            };
            GVD.TypeOfError = GlobalVariablesData.TypeOfErrorEnum.ErrorPagoTarjeta;
        }
        return string.Empty;
    }
    internal static async Task SendMsg(object objMsg)
    {
        await MakeRequestAsync($"waiterCall", HttpMethod.Post, objMsg);
    }
    internal static int CalcularPrecioTotal(List<CartItem> cartModelsList)
    {
        // Prices are strings parsed with the invariant culture, so "2.50" means 2.5. Example:
        // quantity 2 at "2.50" gives 5.0.
        double precioTotal = cartModelsList.Sum(item => item.article.Quantity * Convert.ToDouble(item.article.Sale_price, System.Globalization.CultureInfo.InvariantCulture));
        foreach (CartItem cartItem in cartModelsList)
        {
            foreach (Combinado combinado in cartItem.selectedCombined)
            {
                // Each combined item's PVP is scaled by the parent article's quantity; a "0.30"
                // item with quantity 2 adds 0.6, so the total 5.6 returns 560.
                precioTotal += combinado.Items.Sum(item => cartItem.article.Quantity * Convert.ToDouble(item.PVP, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        // Rounded to the nearest cent, so binary rounding can't make 0.29 give 28.
        return (int)Math.Round(precioTotal * 100); // Convierte a centésimas de euro para trabajar con enteros.
    }

    internal static string EdgeAlign(string left, string right, bool bigFont = false)
    {
        // Fills the line to 48 characters, or 16 with bigFont. For example, "Total" and "12,50" (5
        // characters each) get 38 spaces between them. If both strings together exceed the width,
        // no space is added and the line runs longer.
        int width = (bigFont ? 16 : 48) - (left.Length + right.Length);
        return left + new string(' ', Math.Max(width, 0)) + right;
    }
}
