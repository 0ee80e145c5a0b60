/*
 * Builds the product identification screen. Start wraps a presenter in a MainView, and
 * InitializeEnvironment wires that presenter from a single service factory. Every domain manager
 * is built with that same factory, which also supplies the device configuration reader,
 * authorization, state provider and version provider. The user and profile managers are created
 * first because later objects take them as dependencies.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.FlexibleLogDataDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Factories;
using SeldeVan.Waf.Ui.Common.Threading;
using SeldeVan.Waf.Utility.ServiceHelpers;
using SeldeVan.Waf.Utility.Threading;
using SeldeVan.Waf.Utility.Ui.Factories;

namespace SeldeVan.Waf.ProductIdentification.Ui
{
    public class Main
    {
        public UserControl Start()
        {
            SeldeVan.Waf.Common.Utility.PreventSleep();
            // The view gets its own StateProviderFactory, separate from the state provider that
            // the presenter obtains from the service factory.
            return new MainView(InitializeEnvironment(), new StateProviderFactory());
        }

        /// <summary>
        /// It is static and takes an optional factory so a caller can inject its own
        /// IServiceFactory; when none is given, a new ServiceFactory is created.
        /// </summary>
        public static IMainViewPresenter InitializeEnvironment(IServiceFactory serviceFactory = null)
        {
            if (serviceFactory == null)
                serviceFactory = new ServiceFactory();

            var userManager = new UserManager(serviceFactory);
            var productProfileManager = new ProductProfileManager(serviceFactory);
            var deviceConfigurationReader = serviceFactory.GetDeviceConfigurationReader();
            // The product manager takes the user manager, the profile manager and the reader
            // created above, so those lines must stay ahead of this one.
            var productManager = new ProductManager(serviceFactory, userManager, productProfileManager, deviceConfigurationReader);
            var centralConfigurationManager = new CentralConfigurationManager(serviceFactory);
            var loggedProductDataManager = new LoggedProductDataManager(serviceFactory);
            var flexibleLogDataManager = new FlexibleLogDataManager(serviceFactory);
            var productHistoryManager = new ProductHistoryManager(serviceFactory);
            var productProfileViewModel = new ProductProfileViewModel(productProfileManager);
            var wafPopupWindowFactory = new WafPopupWindowFactory();
            var workOrderNumberViewModelFactory = new WorkOrderNumberViewModelFactory();

            // The profile manager instance is shared by the presenter, the product manager, the
            // view model and the authorization helper. The central configuration manager is shared
            // by the presenter, the authorization helper and the validator. Application.Current
            // must be non-null when ViewFactory is constructed, or the property access throws. The
            // last argument is passed as null.
            var mainViewPresenter = new MainViewPresenter(
                productManager,
                userManager,
                centralConfigurationManager,
                productProfileManager,
                loggedProductDataManager,
                flexibleLogDataManager,
                productHistoryManager,
                productProfileViewModel,
                wafPopupWindowFactory,
                workOrderNumberViewModelFactory,
                new AuthorizationHelper(productProfileManager, centralConfigurationManager, serviceFactory.GetUserAuthorization()),
                new WpfContext(),
                serviceFactory.GetStateProvider(),
                new ProductValidator(userManager, centralConfigurationManager),
                new ViewFactory(Application.Current.MainWindow),
                serviceFactory.GetVersionProvider(),
                new ThreadingServices().ThreadFactory,
                null);

            return mainViewPresenter;
        }
    }
}
