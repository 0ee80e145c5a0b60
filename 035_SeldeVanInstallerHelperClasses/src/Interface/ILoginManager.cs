/*
 * Exposes the IUser, a LoginCommand, the installation packages offered, and error, client id error
 * and success messages.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface ILoginManager : IManager
    {
        IUser User { get; }
        RelayCommand LoginCommand { get; }

        List<IInstallationType> InstallationPackages { get; }

        string ErrorMessage { get; }

        string ClientIdErrorMessage { get; }

        string SuccessMessage { get; }
    }
}
