/*
 * Holds the current view, header, ActionType and footer button types, all read-only here and
 * mirroring the members of the IViewState that SetCurrentView receives. FlushGUI is a separate
 * call.
 */
using System.Collections.Concurrent;
using System.Windows.Controls;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IViewStateManager : IManager
    {
        /// <summary>
        /// CurrentView is a UserControl, whereas IViewState only holds a function that produces
        /// one.
        /// </summary>
        UserControl CurrentView { get; }

        ActionType ActionType { get; }

        string CurrentHeader { get; }

        FooterButtonType FooterButton1 { get; }
        FooterButtonType FooterButton2 { get; }
        FooterButtonType FooterButton3 { get; }

        void SetCurrentView(IViewState viewState);

        void FlushGUI();
    }
}
