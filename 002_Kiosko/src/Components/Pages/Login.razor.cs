/*
 * Runs the kiosk's first-time setup as a step-by-step wizard. The steps are login, company
 * database, terminal, payment, printer, customer, default table and table service, and the wizard
 * ends by saving a single local configuration. Each press of the main action calls
 * PerformLoginAction, which does the work for currentState and then moves it to the next step.
 * goBack moves one step back, and GetMainTitle and GetTitle pick the texts for the current step.
 * OnInitializedAsync must run first: it lists the printers and loads any stored configuration,
 * whose values become the defaults for later steps.
 */
using Zenvevo.Library.Models.Login;
using Zenvevo.Library.Models.Master;
using Kiosko.Services.Articles;
using Kiosko.Services.Database;
using Kiosko.Services.Database.Models;
using Kiosko.Services.Printers;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Newtonsoft.Json;

namespace Kiosko.Components.Pages
{
    [Route("/login")]
    public partial class Login
    {
        /// <summary>
        /// Used for every remote call in the wizard, and its _logger is also handed to the printer
        /// service.
        /// </summary>
        [Inject]
        private ArticlesService articlesService { get; set; }

        [Inject]
        private NavigationManager Navigation { get; set; }

        [Inject]
        private KioskDatabase kioskDatabase { get; set; }


        [Inject]
        private IJSRuntime jsruntime { get; set; }

        /// <summary>
        /// Holds the email, password and chosen Uuid sent with each login call; it is prefilled
        /// from the stored configuration when one exists.
        /// </summary>
        private LoginData loginData = new LoginData();

        /// <summary>
        /// Set at the first step and replaced at the company step; it is then passed to the
        /// terminals, customers, treatment and personal lookups.
        /// </summary>
        private LoginResponse loginResponse;
        private List<TERMINALES> terminals;
        private List<CLIENTEPROVEEDOR> customers;
        /// <summary>
        /// Payment treatment looked up for the selected customer; its IDFP and IDBANCO go into the
        /// saved configuration.
        /// </summary>
        private TRATAMIENTOFP treatment;
        /// <summary>
        /// Personal record of the customer's IDVENDEDOR; only its IDCONTADOR is saved.
        /// </summary>
        private PERSONAL user;

        private LoginState currentState = LoginState.Default;
        private List<string> availablePrinters = new List<string>();
        private string selectedPrinter = "";
        /// <summary>
        /// -1 until the terminal list loads, when it defaults to the first terminal's ID.
        /// </summary>
        private int idTerminal = -1;
        private int idCustomer = -1;
        private int table = 0;
        private bool isLoading = false;
        private bool hasPayment = false;
        private bool hasTableServiceAvailable = false;
        private string printerNameorIP = "";
        /// <summary>
        /// True means a serial/USB printer (PortName, baudRate); false means a network printer (Ip,
        /// Port).
        /// </summary>
        private bool typeOfPrinterSelected;
        private int? printerSpeedorPortValue;
        /// <summary>
        /// A value the user typed wins; otherwise the default depends on the printer type. For
        /// example, USB with nothing entered gives a baud rate of 115200, and network gives port
        /// 9100.
        /// </summary>
        private int printerSpeedorPort
        {
            get { return printerSpeedorPortValue ?? (typeOfPrinterSelected ? 115200 : 9100); }
            set { printerSpeedorPortValue = value; }
        }
        private string yavinIp = "";
        /// <summary>
        /// Created in OnInitializedAsync, so it is null before initialization finishes.
        /// </summary>
        private PrintingWindows printingService;
        private Configuration confg;


        /// <summary>
        /// Prefills the credentials only when both the stored email and the stored password are
        /// non-empty; a config with just one of them is ignored here.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            printingService = new PrintingWindows(this.articlesService._logger);
            availablePrinters = printingService.PrintersListing();
            
            confg = await kioskDatabase.GetConfiguration();
            if (confg != null && (!string.IsNullOrEmpty(confg.Email) & !string.IsNullOrEmpty(confg.Password)))
            {
                loginData.Email = confg.Email;
                loginData.Password = confg.Password;
            }
        }

        /// <summary>
        /// Heading text for each wizard step; unknown states give an empty string.
        /// </summary>
        private string GetMainTitle()
        {
            switch (currentState)
            {
                case LoginState.Default:
                    return "Iniciar sesión";
                case LoginState.SelectingUuid:
                    return "Selecciona tu empresa";
                case LoginState.SelectingTerminal:
                    return "Terminal de este kiosko";
                case LoginState.SelectingPayment:
                    return "¿Dispone de formas de pago configuradas?";
                case LoginState.SelectingPrinter:
                    return "Selecciona la impresora";
                case LoginState.CurrentCustomer:
                    return "Selecciona el cliente que corresponda al kiosko";
                case LoginState.SelectedTable:
                    return "Selecciona la mesa por defecto del kiosko";
                case LoginState.TableServiceAvailable:
                    return "¿Dispone de identificadores de mesa y servicio en mesa?";
                case LoginState.SelectedTerminal:
                    return "Resumen de configuración";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Shorter action-style label for each step, paired with the heading from GetMainTitle.
        /// </summary>
        private string GetTitle()
        {

            switch (currentState)
            {
                case LoginState.Default:
                    return "Iniciar sesión";
                case LoginState.SelectingUuid:
                    return "Seleccionar empresa";
                case LoginState.SelectingTerminal:
                    return "Seleccionar terminal";
                case LoginState.SelectingPayment:
                    return "Confirmar";
                case LoginState.SelectingPrinter:
                    return "Seleccionar impresora";
                case LoginState.CurrentCustomer:
                    return "Elegir cliente";
                case LoginState.SelectedTable:
                    return "Introduce la mesa";
                case LoginState.TableServiceAvailable:
                    return "Confirmar";
                case LoginState.SelectedTerminal:
                    return "Guardar configuración";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Steps back along the same order PerformLoginAction moves forward. Only the company and
        /// terminal steps clear data (loginResponse, terminals), and every other choice is kept.
        /// Default has no case, so nothing happens there.
        /// </summary>
        private void goBack()
        {
            switch (currentState)
            {
                case LoginState.SelectingUuid:
                    loginResponse = null;
                    currentState = LoginState.Default;
                    break;
                case LoginState.SelectingTerminal:
                    terminals = null;
                    currentState = LoginState.SelectingUuid;
                    break;
                case LoginState.SelectingPayment:
                    currentState = LoginState.SelectingTerminal;
                    break;
                case LoginState.SelectingPrinter:
                    currentState = LoginState.SelectingPayment;
                    break;
                case LoginState.CurrentCustomer:
                    currentState = LoginState.SelectingPrinter;
                    break;
                case LoginState.SelectedTable:
                    currentState = LoginState.CurrentCustomer;
                    break;
                case LoginState.TableServiceAvailable:
                    currentState= LoginState.SelectedTable;
                    break;
                case LoginState.SelectedTerminal:
                    currentState = LoginState.TableServiceAvailable;
                    break;
            }
            
        }


        /// <summary>
        /// isLoading stays true for the whole step; the finally block resets it even when a call
        /// throws, and the exception still reaches the caller. When a step's lookup returns null or
        /// an empty list, currentState is not changed, so the same step can be retried.
        /// </summary>
        private async Task PerformLoginAction()
        {
            isLoading = true;

            try
            {
                switch (currentState)
                {
                    case LoginState.Default:
                        loginResponse = await articlesService.login(loginData);
                        if (loginResponse != null)
                        {
                            currentState = LoginState.SelectingUuid;
                            // Preselects the first company database returned; First() throws if
                            // DatabaseData is empty.
                            loginData.Uuid = loginResponse.DatabaseData.First().Uuid;
                        }
                        break;
                    case LoginState.SelectingUuid:
                        // Logs in again, now with the chosen Uuid in loginData, and uses this new
                        // response to load that company's terminals.
                        loginResponse = await articlesService.login(loginData);
                        if (loginResponse != null)
                        {
                            terminals = await articlesService.terminals(loginResponse);
                            if (terminals?.Count > 0)
                            {
                                idTerminal = (int)terminals.First().ID;
                                

                                
                                currentState = LoginState.SelectingTerminal;

                            }
                        }
                        break;
                    case LoginState.SelectingTerminal:

                        

                        currentState = LoginState.SelectingPayment;

                        // Payment settings from the stored configuration become the defaults for
                        // the next step.
                        if (confg != null)
                        {
                            this.hasPayment = confg.HasPaymentConfigured;
                            this.yavinIp = confg.YavinIP;
                        }

                        break;
                    case LoginState.SelectingPayment:
                        // Without payment configured, the Yavin IP is blanked so an empty value is
                        // saved.
                        yavinIp = hasPayment ? yavinIp : ""; 

                        currentState = LoginState.SelectingPrinter;

                        break;
                    case LoginState.SelectingPrinter:
                        customers = await articlesService.customers(loginResponse);
                        if (customers?.Count > 0)
                        {
                            // Defaults to the first customer; the table, treatment and saved IDs
                            // all derive from whichever customer ID is selected at the next press.
                            idCustomer = (int)customers.First().ID;

                            currentState = LoginState.CurrentCustomer;
                        }
                        break;
                    
                    case LoginState.CurrentCustomer:
                        // The ?? 1 fallback takes effect when customers is null; otherwise the
                        // selected customer's IDTRAT and IDVENDEDOR are used.
                        treatment = await articlesService.GetTratamientoFP(loginResponse, customers?.Where(c => c.ID == idCustomer).Select(c=>c.IDTRAT).FirstOrDefault() ?? 1);
                        user = await articlesService.GetPersonal(loginResponse, customers?.Where(c => c.ID == idCustomer).Select(c => c.IDVENDEDOR).FirstOrDefault() ?? 1);
                        currentState = LoginState.SelectedTable;
                        if (confg != null)
                        {
                            this.table = confg.Table;
                        }
                        break;
                    case LoginState.SelectedTable:
                        currentState= LoginState.TableServiceAvailable;
                        if (confg != null)
                        {
                            this.hasTableServiceAvailable = confg.HasTableServiceAvailable;
                        }
                        break;
                    case LoginState.TableServiceAvailable:
                        
                        currentState = LoginState.SelectedTerminal;
                        break;
                    
                    case LoginState.SelectedTerminal:

                        // The kiosk must be created remotely with the chosen terminal and Uuid
                        // before anything is stored; a null result leaves the wizard on this final
                        // step with nothing saved.
                        if (await articlesService.createKiosk(new Zenvevo.Library.Models.Brivolin.CreateRestaurantData {IsKiosk = true, TpvId = idTerminal, Uuid =  loginData.Uuid}) != null)
                        {
                            // Removes any existing configuration first so the new one replaces it
                            // rather than sitting beside it.
                            var actualConfig = await kioskDatabase.GetConfiguration();
                            if (actualConfig != null)
                            {
                                await kioskDatabase.DeleteConfiguration(actualConfig);
                            }
                            string? printerObject = null;
                            // On Windows no JSON is built, so NetPrinter and UsbPrinter are both
                            // saved as null and only selectedPrinter describes the printer.
                            // Elsewhere, a USB port "COM3" with no speed entered gives
                            // {"PortName":"COM3","baudRate":115200}.
                            if (DeviceInfo.Platform != DevicePlatform.WinUI)
                            {
                                if (typeOfPrinterSelected)
                                {
                                    printerObject = JsonConvert.SerializeObject(new {PortName = printerNameorIP, baudRate = printerSpeedorPort });
                                }
                                else
                                {
                                    printerObject = JsonConvert.SerializeObject(new { Ip = printerNameorIP, Port = printerSpeedorPort });
                                }
                            }

                            

                            // The user, rate and treatment IDs come from the selected customer and
                            // the store from the selected terminal, each falling back to 1 when
                            // its list is null. Factor is always saved as -1.
                            await kioskDatabase.SaveConfiguration(new Configuration
                            {
                                IdTerminal = idTerminal,
                                Uuid = loginData.Uuid,
                                LastCheck = DateTime.UtcNow,
                                HasPaymentConfigured = this.hasPayment,
                                Printer = this.selectedPrinter,
                                Email = this.loginData.Email,
                                Password = this.loginData.Password,
                                IdCompany = this.idCustomer,
                                IdUser = this.customers?.Where(c => c.ID == this.idCustomer).Select(c => c.IDVENDEDOR).FirstOrDefault() ?? 1,
                                IdRate = this.customers?.Where(c => c.ID == this.idCustomer).Select(c => c.IDNOMBRE_PRECIO).FirstOrDefault() ?? 1,
                                IdTrat = this.customers?.Where(c => c.ID == this.idCustomer).Select(c => c.IDTRAT).FirstOrDefault() ?? 1,
                                IdStore = this.terminals?.Where(t => t.ID == this.idTerminal).Select(t => t.IDALMACEN).FirstOrDefault() ?? 1,
                                IdCharge = this.treatment?.IDFP ?? 1,
                                IdCount = this.user?.IDCONTADOR ?? 1,
                                IdBank = this.treatment?.IDBANCO ?? 1,
                                Factor = -1,
                                YavinIP = this.yavinIp,
                                Table = this.table,
                                HasTableServiceAvailable = this.hasTableServiceAvailable,
                                NetPrinter = !typeOfPrinterSelected ? printerObject : null,
                                UsbPrinter = typeOfPrinterSelected ? printerObject : null

                            });

                            // init reloads the services from the new configuration. If it fails,
                            // the page goes back to /login without a forced reload; on success,
                            // "/" is opened with forceLoad, which reloads the app.
                            if (!await articlesService.init())
                            {
                                Navigation.NavigateTo("/login", false, false);
                                return;
                            }
                            
                            Navigation.NavigateTo("/",true);
                        }

                        

                        break;
                }
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// Declaration order does not match the wizard order: SelectedTerminal is the last step but
        /// is declared before CurrentCustomer. The flow depends only on the explicit assignments in
        /// PerformLoginAction and goBack.
        /// </summary>
        private enum LoginState
        {
            Default,
            SelectingUuid,
            SelectingTerminal,
            SelectingPayment,
            SelectingPrinter,
            SelectedTerminal,
            CurrentCustomer,
            SelectedTable,
            TableServiceAvailable
        }
    }
}
