/*
 * Declares the view interfaces the presenters depend on: a main view with no members, a parent
 * that closes a sub-view passed as a WPF Panel, and a progress box. The progress box combines a
 * BackgroundWorker with show, update and close calls, a cancel-clicked flag and button controls,
 * and can take an action together with a WPF DispatcherPriority.
 */
using System;
using System.Windows;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Views;

namespace SeldeVan.Waf.LoggedProductData.Ui.Views
{
    /// <summary>
    /// The plug-in's main screen (MainView), as Main holds it.
    /// </summary>
    public interface IMainView
    {
    }

    public interface IParentView
    {
        #region Methods
        void CloseSubView(System.Windows.Controls.Panel view);
        #endregion
    }

    public interface IProgressBoxView
    {
        #region Properties

        bool IsCancelButtonClicked { get; set; }

        #endregion

        #region Methods
        void SetProgressBarLoopLimits(double min, double max, int threadSleepTime);

        void SetWorkerReportsProgress(bool workerReportsProgress);

        void EnableOkButton(string okButtonText);

        void HideCancelButton();

        System.ComponentModel.BackgroundWorker BackgroundWorker { get; }

        void ExecuteAsync(Action action, System.Windows.Threading.DispatcherPriority priority);

        #region Show Progress overloads
        void ShowProgress();
        void UpdateProgress(int progress);
        /// <summary>
        /// Each overload that takes a DoWorkEventHandler returns an object. Two of them also return
        /// a wasCancelled flag through an out parameter, while the parameterless ShowProgress
        /// returns nothing.
        /// </summary>
        object ShowProgress(System.ComponentModel.DoWorkEventHandler worker_DoWork);
        object ShowProgress(System.ComponentModel.DoWorkEventHandler worker_DoWork, object args);
        object ShowProgress(System.ComponentModel.DoWorkEventHandler worker_DoWork, out bool wasCancelled);
        object ShowProgress(System.ComponentModel.DoWorkEventHandler worker_DoWork, object args, out bool wasCancelled);
        void Close();
        #endregion

        #endregion
    }
}
