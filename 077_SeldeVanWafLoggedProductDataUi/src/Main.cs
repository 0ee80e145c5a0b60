/*
 * Hosts the entry point for logged-product-data readouts. It builds manager objects from a service
 * factory, passes them to a main view presenter, and wraps that presenter in a MainView and a
 * StartUpController. All collaborators are static fields, so every Main instance, and any MainView
 * built through its parameterless constructor, shares the same managers and the most recently
 * created presenter. Managers must be assigned before InitializeMainViewPresenter runs, because
 * the presenter receives whatever the fields hold at that moment. Each readout command first asks
 * the StartUpController whether the presenter is ready, with user messages enabled.
 */
using System;
using System.Linq;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.LoggedProductData.Ui.Views;

namespace SeldeVan.Waf.LoggedProductData.Ui
{
    public class Main
    {
        private const string TypeName = "Main";
        /// <summary>
        /// Static like the fields below, so a later Main construction replaces the controller and
        /// presenter for every instance.
        /// </summary>
        private static StartUpController startUpController;
        private static IMainViewPresenter mainViewPresenter;
        private static IMainView mainView;
        private static IUserManager userManager;
        private static IServiceFactory _serviceFactory;
        private static IProductManager productManager;
        private static IProductProfileManager productProfileManager;
        private static ILoggedProductDataManager loggedProductDataManager;

        public Main() : this(new ServiceFactory())
        {
        }

        public Main(IServiceFactory serviceFactory)
        {
            // Managers must exist before the presenter is built. InitializeMainViewPresenter also
            // stores the new presenter in the static field that the controller line then reads.
            InitializeEnvironment(serviceFactory);
            mainView = new MainView(InitializeMainViewPresenter());
            // Created after MainView so it wraps the presenter just assigned by
            // InitializeMainViewPresenter.
            startUpController = new StartUpController(mainViewPresenter);
        }

        /// <summary>
        /// To be used only for testing
        /// </summary>
        public Main(IUserManager _userManager, IProductManager _productManager, IProductProfileManager _productProfileManager, ILoggedProductDataManager _loggedProductDataManager)
        {
            // Assigned directly, replacing any managers left from earlier instances. The service
            // factory field is left as it was.
            userManager = _userManager;
            productManager = _productManager;
            productProfileManager = _productProfileManager;
            loggedProductDataManager = _loggedProductDataManager;
            mainView = new MainView(InitializeMainViewPresenter());
            startUpController = new StartUpController(mainViewPresenter);
        }

        public void StartFullReadout()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The controller shows its own message when a check fails, so nothing more is
                // reported here in that case.
                if (IsReadyForLpdReadout())
                {
                    mainViewPresenter.StartFullReadout();
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed, so callers get no signal that the readout
                // failed to start.
                Tracer.TraceException(ex, "Exception occured when initiated Full Readout");
            }

            Tracer.TraceVerboseLeaving();
        }

        public void StartSelectedReadout()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                if (IsReadyForLpdReadout())
                {
                    ISelectedReadoutViewModel viewModel = new SelectedReadoutViewModel(productManager);
                    var selectedReadoutView = new SelectedReadoutView(viewModel);
                    // ShowDialog blocks until the user closes the dialog, after which the view
                    // model holds the user's choice.
                    selectedReadoutView.ShowDialog();

                    if (viewModel.IsOkPressed)
                    {
                        // Only the node ids of the chosen entries are passed on. For example, two
                        // selected nodes with ids 5 and 9 become the list [5, 9].
                        mainViewPresenter.StartSelectedReadout(viewModel.SelectedMids.Select(node => node.NodeId).ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Exception occured when initiated Selected Readout");
            }

            Tracer.TraceVerboseLeaving();
        }

        public static void InitializeEnvironment()
        {
            Tracer.TraceVerboseEntered();
            // Each member is created only if it is still null, so repeated calls keep the existing
            // instances.
            if (_serviceFactory == null)
            {
                _serviceFactory = new ServiceFactory();
            }

            if (userManager == null)
            {
                userManager = new UserManager(_serviceFactory);
            }

            if (productManager == null)
            {
                productManager = new ProductManager(_serviceFactory);
            }

            if (productProfileManager == null)
            {
                productProfileManager = new ProductProfileManager(_serviceFactory);
            }

            if (loggedProductDataManager == null)
            {
                loggedProductDataManager = new LoggedProductDataManager(_serviceFactory);
            }

            Tracer.TraceVerboseLeaving();
        }

        public static void InitializeEnvironment(IServiceFactory serviceFactory)
        {
            Tracer.TraceVerboseEntered();
            // The factory is replaced unconditionally, but managers already set stay bound to the
            // factory they were created with.
            _serviceFactory = serviceFactory;

            if (userManager == null)
            {
                userManager = new UserManager(serviceFactory);
            }

            if (productManager == null)
            {
                productManager = new ProductManager(serviceFactory);
            }

            if (productProfileManager == null)
            {
                productProfileManager = new ProductProfileManager(serviceFactory);
            }

            if (loggedProductDataManager == null)
            {
                loggedProductDataManager = new LoggedProductDataManager(serviceFactory);
            }

            Tracer.TraceVerboseLeaving();
        }


        public static IMainViewPresenter InitializeMainViewPresenter()
        {
            Tracer.TraceVerboseEntered();
            
            // Each call builds a new presenter and overwrites the static field, so a controller
            // created earlier still holds the previous presenter.
            mainViewPresenter = new MainViewPresenter(userManager, productManager, productProfileManager, loggedProductDataManager);
            
            Tracer.TraceVerboseLeaving();
            return mainViewPresenter;
        }

        private static bool IsReadyForLpdReadout()
        {
            // Passing true makes the controller show a dialog for whichever check fails.
            return startUpController.IsPresenterReadyForLpdReadout(true);
        }
    }
}
