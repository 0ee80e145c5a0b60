/*
 * Describes one screen: its header, a factory for its UserControl, an ActionType and the type of
 * each of the three footer buttons.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Controls;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IViewState
    {
        string Header { get; set; }

        /// <summary>
        /// View is a Func&lt;UserControl&gt;, so the control is produced when the function is
        /// invoked and is not stored in the state.
        /// </summary>
        Func<UserControl> View { get; set; }

        ActionType ActionType { get; set; }

        FooterButtonType FooterButton1 { get; set; }
        FooterButtonType FooterButton2 { get; set; }
        FooterButtonType FooterButton3 { get; set; }
    }
}
