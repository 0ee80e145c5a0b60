/*
 * What the host calls to open parameter programming: builds the services of the signed-in user (product service,
 * authorization, chargeability, product history, templates, connectivity), the view manager and the view models,
 * and returns the MainView opened in the mode asked for. The input is the host's context: an XML fragment with
 * the context id and operation id tags, or a plain context id.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui
{
    using System.Windows.Controls;
    using SeldeVan.Baf.Utility.Utilities;
    using SeldeVan.Baf.Utility.ExceptionManagement;
    using Domains.Authorization;
    using Domains.Chargeability;
    using Domains.Connectivity;
    using Domains.Parameter.ApciPlusParameter.Factories;
    using Domains.ProductHistory;
    using Domains.Template;
    using Domains.Template.Factories;
    using Domains.Template.Repositories.Factories;
    using Domains.Template.Value.Factories;
    using Domains.User;
    using Proxies.ESWMService;
    using Proxies.ProductHistory;
    using Proxies.ProductService;
    using Proxies.SecurityService;
    using Proxies.UserAuthorization;
    using Proxies.UserService;
    using ViewModels.Adapters.Parameter.Factories;
    using ViewModels.Factories;
    using Views;
    using Views.Factories;
    using Views.Manager;
    using Views.Services;

    public class Main
    {
        public UserControl EditParameters(string input)
        {
            var view = CreateMainView();
            view.EditParameters(input);
            return view;
        }

        public UserControl ViewParameters(string input)
        {
            var view = CreateMainView();
            view.ViewParameters(input);
            return view;
        }

        public UserControl RunSimulatorMode(string input)
        {
            var view = CreateMainView();
            view.RunSimulatorMode(input);
            return view;
        }

        private static MainView CreateMainView()
        {
            var securityServiceProxyFactory = new SecurityServiceProxyFactory();
            var userServiceFactory = new UserServiceFactory(securityServiceProxyFactory, new UserServiceProxyFactory());
            var user = userServiceFactory.Create().GetUserProfile();
            var productServiceProxyFactory = new ProductServiceProxyFactory(user.UserId, user.PrimaryLanguage, user.ClientId, user.DealerId);
            var templateFactory = new TemplateFactory();
            var viewManager = new ViewManager(new ViewFactory());

            var viewModelFactory = new ViewModelFactory(
                new ParameterServiceFactory(productServiceProxyFactory, user).Create(),
                new AuthorizationServiceFactory(productServiceProxyFactory, new UserAuthorizationProxyFactory(), userServiceFactory).Create(),
                new ImportExportDialogService(viewManager),
                new ChargeabilityServiceFactory(new ESWMServiceProxyFactory()).Create(),
                new ProductHistoryServiceFactory(new ProductHistoryProxyFactory()).Create(),
                new TemplateServiceFactory(new TemplateRepositoryFactory(templateFactory), templateFactory, new TemplateValueFactory(), user.UnitSystem),
                new ParameterItemFactory(),
                new ConnectivityServiceFactory(securityServiceProxyFactory).Create(),
                new UiActionControl(),
                viewManager,
                ErrorHandler.Instance);

            return new MainView(viewModelFactory.CreateParameterAdministrationViewModel(), viewManager, ErrorHandler.Instance);
        }
    }
}
