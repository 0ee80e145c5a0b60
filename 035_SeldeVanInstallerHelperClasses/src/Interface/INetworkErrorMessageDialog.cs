/*
 * A dialog opened with an Action<bool> callback and closed by CloseDialog.
 */
using System;
using log4net;
using System.Windows;
using System.Windows.Threading;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface INetworkErrorMessageDialog
    {
        void ShowDialog(Action<bool> callBack);
        void CloseDialog();
    }
}
