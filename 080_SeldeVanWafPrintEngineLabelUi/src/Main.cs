/*
 * Acts as the module's entry point: it wires one shared set of service-backed adapters and hands
 * them to the view models behind the two screens. Start returns the label-creation view, bound to
 * a new main view model on each call. Open first builds the unprinted-labels view model, whose
 * label list loads on first access. It then either returns that view or shows an information
 * message and returns null. The factory and adapters are static, so every instance of the class
 * and every screen it creates shares them.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads;
using SeldeVan.Waf.PrintEngineLabel.Ui.Proxies;
using SeldeVan.Waf.PrintEngineLabel.Ui.View;
using SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel;
using SeldeVan.Waf.Ui.Common;

namespace SeldeVan.Waf.PrintEngineLabel.Ui
{
    public class Main
    {
        /// <summary>
        /// Static initializers run in textual order, so each adapter below can receive the ones
        /// declared above it; moving a line above one it depends on would pass null instead. Each
        /// object comes from policy injection, which hands back an object for the interface rather
        /// than the bare class.
        /// </summary>
        protected static IServiceFactory ServiceFactory = PolicyInjection.Create<ServiceFactory, IServiceFactory>();
        protected static IUserDataAdapter UserDataAdapter = PolicyInjection.Create<UserDataAdapter, IUserDataAdapter>(ServiceFactory);
        protected static IProductAdapter ProductAdapter = PolicyInjection.Create<ProductAdapter, IProductAdapter>(ServiceFactory, UserDataAdapter);
        protected static IProductHistoryAdapter SessionLogAdapter = PolicyInjection.Create<ProductHistoryAdapter, IProductHistoryAdapter>(ServiceFactory, ProductAdapter);
        protected static IVcadsAdapter VcadsAdapter = PolicyInjection.Create<VcadsAdapter, IVcadsAdapter>(ServiceFactory);

        public UserControl Start()
        {
            Tracer.TraceVerboseEntered();
            // The entered and leaving traces sit in try/finally, so the leaving trace is written
            // even when building the view throws.
            try
            {
                return new MainView(GetMainViewModel());
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Open un-printed labels if there are any,
        /// otherwise tell the user that there are no labels to print.
        /// </summary>
        /// <returns>Un-printed labels GUI, or null when there are none.</returns>
        public UserControl Open()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                var vm = GetUnprintedLabelsViewModel();
                // Reading Labels is what loads both sources, so a zero count means neither
                // returned any label; a failing source also counts as none.
                if (vm.Labels.Count > 0)
                {
                    return new UnprintedEngineLabelsView(vm);
                }
                else
                {
                    IUserMessageDialog dialog = new UserMessageDialog();
                    dialog.ShowDialog(Baf.Utility.Interfaces.UserMessage.UserMessageType.Info, Common.Resources.UiTexts.msgNoLabelsToPrint_Hdr, Common.Resources.UiTexts.msgNoLabelsToPrint, Waf.Ui.Common.Entities.UserMessage.ButtonDefinition.Close);
                    return null;
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        private static IMainViewModel GetMainViewModel()
        {
            IMainViewModel result = PolicyInjection.Create<MainViewModel, IMainViewModel>(ProductAdapter, SessionLogAdapter);
            return result;
        }

        private static IUnprintedLabelsViewModel GetUnprintedLabelsViewModel()
        {
            IUnprintedLabelsViewModel result = PolicyInjection.Create<UnprintedLabelsViewModel, IUnprintedLabelsViewModel>(ProductAdapter, SessionLogAdapter, VcadsAdapter);
            return result;
        }
    }
}
