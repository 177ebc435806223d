using Microsoft.Extensions.Logging;
using Kiosko.Services.Database;
using Kiosko.Services.SignalR;
using Kiosko.Utils;
using Kiosko.Models;
using Newtonsoft.Json.Linq;
using Kiosko.Services.Printers;
using System.Globalization;
using Microsoft.Maui.Devices;

namespace Kiosko.Services.Articles
{
    internal class ArticlesService : IArticlesService
    {
        public Settings settings { get; set; }
        public Root root { get; set; }
        public Cart cart { get; set; }

        public bool isPerformingLogin { get; set; } = false;
        public bool isLoading { get; set; } = true;
        public string printYavin { get; set; } = "";
        
        public string localizerNumber { get; set; } = "0";
        public string searchFilter { get; set; } = "";

        private KioskDatabase _kioskDatabase;
        public ILogger<ArticlesService> _logger;

        SignalRService _signalRService = new SignalRService();

        public Place selectedPlace { get; set; }

        public ArticlesService(KioskDatabase kioskDatabase, ILogger<ArticlesService> logger)
        {
            if (cart == null)
            {
                Cart newCart = new();
                newCart.cartItems = new List<CartItem>();
                cart = newCart;
            }

            _kioskDatabase = kioskDatabase;
            _logger = logger;
        }

        public async Task<bool> init()
        {
            isLoading = true;

            var confg = await _kioskDatabase.GetConfiguration();
            // Si han pasado mas de 24 horas, o MAuI se encuentra en modo debug.
            bool isDebug = false;
            #if DEBUG
                isDebug = true;
            #endif
            if ((DateTime.UtcNow - confg.LastCheck).TotalHours >= 24 || isDebug == true)
            {
                if (!await this.checkEnabled(confg))
                {
                    await _kioskDatabase.DeleteConfiguration(confg);
                    return false;
                }
                confg.LastCheck = DateTime.UtcNow;
                await _kioskDatabase.UpdateConfiguration(confg);
            }

            settings = await Utilities.GetSettings(confg.Uuid + "/" + confg.IdTerminal);

            if (settings != null)
            {
                await Utilities.DoSetS3imgs(settings.Uuid);

                Task<Settings> infoTask = Task.Run(() => Utilities.DoGetInfo(settings));
                Task<Root> artTask = Task.Run(() => Utilities.DoGetArticles(settings));

                await Task.WhenAll(infoTask, artTask);

                settings = infoTask.Result;
                root = artTask.Result;

                isLoading = false;

                try
                {
                    await _signalRService.StartConnection();
                }
                catch (Exception e)
                {
                    _logger.LogError(GetType().Namespace + "->No se ha podido conectar con el hub de pedidos: " + e.Message);
                }
            }

            return true;
        }

        public async Task<bool> shouldLogIn()
        {
            var confg = await _kioskDatabase.GetConfiguration();
            return confg == null;
        }

        public void emptyCart()
        {
            foreach (Group group in root.Groups)
            {
                group.Families.ForEach(f =>
                {
                    f.Articles.ForEach(a =>
                    {
                        a.Quantity = 0;
                    });
                });
            }

            cart = new();
            cart.cartItems = new List<CartItem>();
        }

        public void clearFilter()
        {
            searchFilter = "";
        }

        public void addItemInCart(CartItem item)
        {
            item.article.Quantity += 1;
            SeeWhatsInCart();
        }

        public Task modifyItemInCart(Article article, List<Combinado> combineds)
        {
            CartItem? itemInCart = null;

            if (!String.IsNullOrEmpty(article.Combineds))  //The article has combineds
            {
                cart.cartItems.Add(new CartItem(article, combineds));
            }
            else
            {
                //This is a new article that we want to add to the cart, but it's already in the list
                itemInCart = cart.cartItems.FirstOrDefault(c => c.article.Id == article.Id);

                cart.cartItems.Remove(itemInCart);
                cart.cartItems.Add(new CartItem(article, new List<Combinado>()));

            }
            SeeWhatsInCart();
            return Task.CompletedTask;
        }

        public void substractItemInCart(CartItem item)
        {
            item.article.Quantity -= 1;
            if (item.article.Quantity <= 0)
            {
                cart.cartItems.Remove(item);
            }
            SeeWhatsInCart();
        }

        private void SeeWhatsInCart()
        {
            cart.NumberOfItems = cart.cartItems.Sum(x => x.article.Quantity);
            cart.Total = 0;

            foreach (CartItem item in cart.cartItems)
            {
                double price = item.article.Quantity * Convert.ToDouble(item.article.Sale_price, CultureInfo.InvariantCulture);
                cart.Total += price;

                foreach (Combinado combinado in item.selectedCombined)
                {
                    foreach (ElementosCombinado element in combinado.Items)
                    {
                        double priceC = item.article.Quantity * Convert.ToDouble(element.PVP, CultureInfo.InvariantCulture);
                        cart.Total += priceC;
                    }
                }
            }
        }

        public async Task<string> sendOrder(bool byCard = false)
        {
            var confg = await _kioskDatabase.GetConfiguration();

            var timeZone = settings.TimeZone;
            var db = settings.Uuid;
            var runAT = ""; 
            var id = 1;

            int idTable;
            if (string.IsNullOrEmpty(localizerNumber) || localizerNumber == "0")
                idTable = confg.Table;
            else
                idTable = Convert.ToInt32(localizerNumber);

            var idUserKiosco = byCard ? 2 : 1;
            var idTerminal = settings.IdTerminal;
            var kiosk = new
            {
                kiosk = settings.IdTerminal,
                store = confg.IdStore,
                typeDocument = "ZENVEVO TPV 3.X"
            };
            var idCompany = confg.IdCompany;
            var idUser = confg.IdUser;

            var user = new
            {
                user = confg.IdUser,
                count = confg.IdCount
            };

            var idFactor = confg.Factor;
            var factor = new
            {
                cashPayment = 1,
                count = confg.Factor
            };
            var inclTax = confg.IncludeTax;
            var idCount = confg.IdCount;
            var comment = selectedPlace == Place.Takeaway ? "** Para llevar **" : null;// Show if the order is for eat in or toGO
            var items = itemsForOrder(confg);
            var charges = ChargesForOrder(confg, byCard);
            var body = new
            {
                timeZone, db, runAT,
                data = new
                {
                    id, idTable, idUserKiosco, idTerminal, kiosk, idCompany, idUser, user, idFactor ,factor, inclTax, idCount, comment, items, charges,
                    dateOper = DateTime.UtcNow.AddHours(Convert.ToDouble(settings.TimeZone)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
                }
            };
            try
            {
                int idDoc = 0;

                var response = await Utilities.SendOrder(body);

                if (!String.IsNullOrEmpty(response))
                {
                    JObject responseObject = JObject.Parse(response);
                    idDoc = (int)responseObject["id"];

                    if (byCard)
                    {
                        //Print the ticket
                        var objectmsg = new
                        {
                            user = confg.IdTerminal,
                            uuid = settings.Uuid,
                            message = "function#printall#" + Convert.ToString(idDoc),
                            destination = Convert.ToString(confg.IdUser)
                        };
                        await Utilities.SendMsg(objectmsg);
                    }

                    if (DeviceInfo.Platform == DevicePlatform.WinUI)
                    {
                        PrintingWindows printingService = new(_logger);
                        printingService.printer = confg.Printer;

                        await PrinterTicket(printingService, responseObject, byCard);
                        if (!string.IsNullOrEmpty(printYavin))
                        {
                            await PrinterYavin(printingService, confg);
                        }
                    }
                    else
                    {
                        PrintingAndroid printingService = new(_logger);
                        await PrinterTicket(printingService, responseObject, byCard);
                        if (!string.IsNullOrEmpty(printYavin))
                        {
                            await PrinterYavin(printingService, confg);
                        }
                    }

                }

                if (idDoc != 0)
                {
                    //Notificar a ordenes
                    string objSend = "{\"MethodName\":\"RefreshOrders\",\"uuid\":\"" + settings.Uuid + "\"}";

                    await Utilities.MakeRequestAsync(string.Format("Misc/sendNotification?{0}", string.Format("objSend={0}", objSend)), HttpMethod.Post);

                    try
                    {
                        await _signalRService.SendOrderCompleted(settings.Uuid, idDoc);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(GetType().Namespace + "->No se ha podido avisar al hub de pedidos: " + e.Message);
                    }
                }
                localizerNumber = "0";
                return response;
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return null;
            }
        }

        public async Task<Zenvevo.Library.Models.Login.LoginResponse> login(Zenvevo.Library.Models.Login.LoginData loginData)
        {
            try
            {
                return await Utilities.PerformLogin(loginData);
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return null;
            }
        }

        public async Task<List<Zenvevo.Library.Models.Master.TERMINALES>> terminals(Zenvevo.Library.Models.Login.LoginResponse response)
        {
            try
            {
                var terminals = await Utilities.Terminals(response);

                List<Zenvevo.Library.Models.Master.TERMINALES> items = new List<Zenvevo.Library.Models.Master.TERMINALES>();
                foreach (var item in terminals.Result)
                {
                    var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                    Zenvevo.Library.Models.Master.TERMINALES terminal = Newtonsoft.Json.JsonConvert.DeserializeObject<Zenvevo.Library.Models.Master.TERMINALES>(jsonString);

                    items.Add(terminal);
                }

                return items;
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return null;
            }
        }

        public async Task<List<Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR>> customers(Zenvevo.Library.Models.Login.LoginResponse response)
        {
            try
            {
                var customers = await Utilities.Customers(response);

                List<Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR> items = new List<Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR>();
                foreach (var item in customers.Result)
                {
                    var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                    Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR customer = Newtonsoft.Json.JsonConvert.DeserializeObject<Zenvevo.Library.Models.Master.CLIENTEPROVEEDOR>(jsonString);

                    items.Add(customer);
                }

                return items;
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return null;
            }
        }

        public async Task<Zenvevo.Library.Models.Master.TRATAMIENTOFP> GetTratamientoFP(Zenvevo.Library.Models.Login.LoginResponse response, int id)
        {
            var register = await Utilities.Treatment(response, id);
            var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(register.Result.First());
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Zenvevo.Library.Models.Master.TRATAMIENTOFP>(jsonString);
        }

        public async Task<Zenvevo.Library.Models.Master.PERSONAL> GetPersonal(Zenvevo.Library.Models.Login.LoginResponse response, int id)
        {
            var register = await Utilities.Users(response, id);
            var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(register.Result.First());
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Zenvevo.Library.Models.Master.PERSONAL>(jsonString);
        }

        public async Task<object> createKiosk(Zenvevo.Library.Models.Brivolin.CreateRestaurantData response)
        {
            try
            {
                return await Utilities.CreateKiosk(response);
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return null;
            }
        }

        public async Task<bool> checkEnabled(Kiosko.Services.Database.Models.Configuration kioskConfiguration)
        {
            try
            {
                return await Utilities.CheckEnabled(kioskConfiguration);
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->" + e.Message);
                return false;
            }
        }

        private async Task PrinterYavin(PrinterService printingService, Services.Database.Models.Configuration confg)
        {
            try
            {
                string[] printdata = printYavin.Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);

                List<CmdLine> commands = new List<CmdLine>(4)
                {
                    new CmdLine() {PrintData = settings.TitleText, Center = true, Bold = true},
                    new CmdLine() {PrintData = "\n\r"},
                    new CmdLine() {PrintData = "Copia para cliente", Center = true},
                    new CmdLine() {PrintData = $"Terminal {confg.IdTerminal}", Center = true}
                };

                for (int i = 0; i < printdata.Length - 1; i++)
                {
                    commands.Add(new CmdLine() { PrintData = printdata[i], Center = true});
                }

                await printingService.Print(commands);
                commands.Clear();
                printYavin = "";
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->No se ha podido imprimir la factura de cobro: " + e.Message);
            }
        }

        private async Task PrinterTicket(PrinterService printingService, JObject response, bool byCard)
        {
            var symbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            try
            {
                List<CmdLine> commands = new List<CmdLine>(5)
                {
                    new CmdLine() {PrintData = settings.TitleText, Center = true, Bold = true},
                    new CmdLine() {PrintData = localizerNumber == "0" ? "" : "Mesa " + localizerNumber, Center = true, Bold = true},
                    new CmdLine() {PrintData = "#" + Convert.ToString(response["numero"]).PadLeft(4)[^4..].Trim(), Bold = true, ExtraBigFont = true, Center = true},
                    new CmdLine() {PrintData = DateTime.Now.ToString(CultureInfo.CurrentCulture), Center = true},
                    new CmdLine() {PrintData = "\n\r"}
                };

                double total = 0;
                if (response.ContainsKey("detalles") && response["detalles"] != null)
                {
                    foreach (var item in response["detalles"])
                    {
                        commands.Add(new CmdLine() { PrintData = Convert.ToInt32(item["unid"]) + "x" + Convert.ToString(item["articulo"]["nommaquina"]), Partial = true });

                        double importe = Convert.ToInt32(item["unid"]) * Convert.ToDouble(item["importeneto"]);
                        total += importe;
                        commands.Add(new CmdLine() { PrintData = importe.ToString("0.00 " + symbol, CultureInfo.InvariantCulture), Right = true, Partial = false });

                        if (item["combinados"] != null)
                        {
                            foreach (var combinado in item["combinados"])
                            {
                                commands.Add(new CmdLine() { PrintData = " + " + Convert.ToInt32(combinado["unid"]) + "x" + Convert.ToString(combinado["articulo"]["nommaquina"]), Partial = true });

                                double importeC = Convert.ToInt32(combinado["unid"]) * Convert.ToDouble(combinado["importeneto"]);
                                commands.Add(new CmdLine() { PrintData = importeC.ToString("0.00 " + symbol, CultureInfo.InvariantCulture), Right = true, Partial = false });

                                total += importeC;

                            }
                        }
                    }

                    commands.Add(new CmdLine() { PrintData = "" });
                    commands.Add(new CmdLine() { PrintData = "Total", BigFont = true, Bold = true, Partial = true });
                    commands.Add(new CmdLine() { PrintData = total .ToString("0.00 " + symbol, CultureInfo.InvariantCulture), Right = true, Bold = true, BigFont = true, Partial = false });

                }

                commands.Add(new CmdLine() { PrintData = "¡Gracias por tu compra!", Bold = true, Center = true, Partial = false });
                commands.Add(new CmdLine() { PrintData = "Por favor, dirígete a la caja", Center = true, Partial = false });
                if (byCard)
                    commands.Add(new CmdLine() { PrintData = "para recoger tu factura.", Center = true, Partial = false });
                else
                    commands.Add(new CmdLine() { PrintData = "para realizar el pago en efectivo.", Center = true, Partial = false });

                commands.Add(new CmdLine() { PrintData = "\n\r", Partial = false });
                commands.Add(new CmdLine() { PrintData = "¡Te esperamos!", Center = true, Partial = false });

                await printingService.Print(commands);
                commands.Clear();
            }
            catch (Exception e)
            {
                _logger.LogError(GetType().Namespace + "->No se ha podido imprimir: " + e.Message);
            }
        }

        private Object itemsForOrder(Kiosko.Services.Database.Models.Configuration confg)
        {
            var items = new List<object>();

            double? articleNetPrice = null;
            double? articleVATPercentage = null;
            foreach (CartItem item in cart.cartItems)
            {
                var combinedsToPush = new List<object>();

                //create the combined
                foreach (var combinado in item.selectedCombined)
                {
                    foreach (var element in combinado.Items)
                    {
                        articleNetPrice = element.PVP != null ? Convert.ToDouble(element.PVP, CultureInfo.InvariantCulture) : null;
                        articleVATPercentage = element.Tax != null ? Convert.ToDouble(element.Tax, CultureInfo.InvariantCulture) : null;
                        if (articleVATPercentage != null)
                        {
                            var divided = articleVATPercentage / 100;
                            var reduced = 1 + divided;
                            articleNetPrice = articleNetPrice / reduced;

                        }

                        combinedsToPush.Add(new
                        {
                            idarticlecategory = element.Idarticulo,
                            article = new { id = element.Idarticulo, name = element.Articulo, kioskName = element.Articulo },
                            unid = 1,//One for each add of the combinado
                            importeNet = articleNetPrice,
                            vat = articleVATPercentage,
                            idUser = confg.IdUser,
                            idRate = confg.IdRate,
                            idStore = confg.IdStore,
                            dataBase = DateTime.UtcNow.AddHours(Convert.ToDouble(settings.TimeZone)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
                        });
                    }
                }

                articleNetPrice = item.article.Sale_price != null ? Convert.ToDouble(item.article.Sale_price, CultureInfo.InvariantCulture) : null;
                articleVATPercentage = item.article.Tax != null ? Convert.ToDouble(item.article.Tax, CultureInfo.InvariantCulture) : null;
                if (articleVATPercentage != null)
                {
                    var divided = articleVATPercentage / 100;
                    var reduced = 1 + divided;
                    articleNetPrice = articleNetPrice / reduced;

                }
                
                items.Add(new
                {
                    idarticlecategory = item.article.Id,
                    article = new { id = item.article.Id, name = item.article.Name, kioskName = item.article.Name },
                    unid = item.article.Quantity,
                    importeNet = articleNetPrice,
                    vat = articleVATPercentage,
                    idUser = confg.IdUser,
                    idRate = confg.IdRate,
                    idStore = confg.IdStore,
                    dataBase = DateTime.UtcNow.AddHours(Convert.ToDouble(settings.TimeZone)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    combinados = combinedsToPush
                });
            }
            return items;
        }

        private Object ChargesForOrder(Services.Database.Models.Configuration confg, bool byCard)
        {
            if (!byCard)
            {
                return null;
            }
            else
            {

                var charges = new List<object>();
                charges.Add(new
                {
                    idrefund = confg.IdTrat,
                    trat = new
                    {
                        id = confg.IdTrat,
                        idbankcc = confg.IdBank,
                        idcharge = confg.IdCharge,
                        idfactor = 0
                    },
                    kiosk = settings.IdTerminal,
                    idbankcc = confg.IdBank,
                    idcharge = confg.IdCharge,
                    count = 1,
                    paid = 1,
                    amount = cart.Total,
                    factor = 0,
                    dataBase = DateTime.UtcNow.AddHours(Convert.ToDouble(settings.TimeZone)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    runAt = DateTime.UtcNow.AddHours(Convert.ToDouble(settings.TimeZone)).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
                });
                return charges;
            }
        }
    }

}
