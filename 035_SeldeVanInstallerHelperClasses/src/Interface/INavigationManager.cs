/*
 * Drives view navigation: three footer commands, moves to the next view (optionally after a wait),
 * and to the current, finish, uninstall and error views, plus header changes and a close request
 * raised as CloseRequested.
 */
using GalaSoft.MvvmLight.Command;
using System;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface INavigationManager : IManager
    {
        event EventHandler CloseRequested;

        RelayCommand FooterButton1Command { get; }

        RelayCommand FooterButton2Command { get; }

        RelayCommand FooterButton3Command { get; }

        /// <summary>
        /// These four members are settable state held alongside navigation.
        /// </summary>
        bool LicenceAccepted { get; set; }

        bool TermsAccepted { get; set; }

        string TechToolVersion { get; set; }

        bool InstallationSucceeded { get; set; }

        void NavigateToUninstall();

        void NavigateToFinish();

        void NavigateToCurrentView();

        void NavigateToNext();

        /// <summary>
        /// The TimeSpan overload adds a wait before moving on.
        /// </summary>
        void NavigateToNext(TimeSpan timeToWait);

        void ChangeHeader(string header, int index);

        void NavigateToErrorView();

        void InitializeViews();

        void RaiseCloseRequested();
    }
}
