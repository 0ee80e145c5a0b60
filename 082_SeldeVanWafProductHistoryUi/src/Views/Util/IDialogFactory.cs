/*
 * Creates dialogs by type, limited to IDialog implementations.
 */
using SeldeVan.Waf.ProductHistory.Ui.Views;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.Util
{
    internal interface IDialogFactory
    {
        TDialog Create<TDialog>() where TDialog : IDialog;
    }
}
