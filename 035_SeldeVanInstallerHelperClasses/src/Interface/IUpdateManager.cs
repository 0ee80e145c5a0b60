using System.Collections.Generic;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IUpdateManager : IManager
    {
        /// <summary>
        /// Specifies if the update is busy updating.
        /// </summary>
        bool IsBusy { get; }

        /// <summary>
        /// Returns the updates installed.
        /// </summary>
        List<IUpdateProgress> UpdatesInstalled { get; }

        /// <summary>
        /// Returns the update downloaded.
        /// </summary>
        IUpdateProgress UpdateInDownload { get; }

        /// <summary>
        /// Returns the update in installation.
        /// </summary>
        IUpdateProgress UpdateInInstallation { get; }

        /// <summary>
        /// Used to start the installation and provide the clientID (input in by the user).
        /// </summary>
        /// <param name="clientID"></param>
        void Start(string clientID);

        /// <summary>
        /// Used to cancel the current update session.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Used to cleanup resources used during the update session.
        /// </summary>
        void Cleanup();
    }
}
