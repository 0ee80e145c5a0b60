/*
 * Views implement this handler to receive ViewMessageCallbackEventArgs<bool> messages from view
 * models.
 */
using SeldeVan.Installer.HelperClasses.Events;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IView
    {

        void OnViewModelViewCallbackEvent(object sender, ViewMessageCallbackEventArgs<bool> e);
    }
}
