/*
 * Creates the product history dialogs from the "ProductHistoryUi" container.
 */
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.Util
{
    internal class DialogFactory : IDialogFactory
    {
        public TDialog Create<TDialog>() where TDialog : IDialog
        {
            return DependencyInjection.Resolve<TDialog>();
        }
    }
}
