/*
 * Defines the kiosk service contract: loading settings and articles at startup, deciding whether
 * login is needed, sending orders, and back-office calls for login, terminals, customers, kiosk
 * creation and enablement checks.
 */
namespace Kiosko.Services.Articles

{
    internal interface IArticlesService
    {
        /// <summary>
        /// Static interface properties hold one value on the interface type itself; an
        /// implementer's instance properties do not back them.
        /// </summary>
        public static Kiosko.Models.Settings settings { get; set; }
        public static Kiosko.Models.Root root { get; set; }
        public static List<Kiosko.Models.Cart> cart { get; set; }

        

        public static bool isLoading { get; set; }
        public static Kiosko.Models.Place selectedPlace { get; set; }

        Task<bool> init();
        Task<bool> shouldLogIn();
        Task<string> sendOrder(bool byCard);
        Task<Zenvevo.Library.Models.Login.LoginResponse> login(Zenvevo.Library.Models.Login.LoginData loginData);
        Task<List<Zenvevo.Library.Models.Master.TERMINALES>> terminals(Zenvevo.Library.Models.Login.LoginResponse response);
        Task<List<Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR>> customers(Zenvevo.Library.Models.Login.LoginResponse response);
        Task<object> createKiosk(Zenvevo.Library.Models.Brivolin.CreateRestaurantData response);
        Task<bool> checkEnabled(Kiosko.Services.Database.Models.Configuration kioskConfiguration);
    }
}
