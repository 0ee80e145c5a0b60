/*
 * View models raise this event, and its handler signature matches
 * IView.OnViewModelViewCallbackEvent.
 */
using System;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IViewModel
    {
        event EventHandler<ViewMessageCallbackEventArgs<bool>> ViewShowMessageWithCallback;
    }
}
