/*
 * Holds the current view state and exposes its view, header, action type and footer buttons as
 * bindable properties. SetCurrentView swaps the state and raises change notifications so that
 * bound UI reads the new values.
 */
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;
using System.Windows.Controls;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    public class ViewStateManager : ManagerBase, IViewStateManager
    {
        private IViewState currentViewState;

        public ViewStateManager(IViewState emptyState)
        {
            this.currentViewState = emptyState;
        }
        
        /// <summary>
        /// With ActionType.None a blank UserControl is returned. Otherwise View() is called on
        /// every read, so each CurrentView notification asks the state for its view again.
        /// </summary>
        public UserControl CurrentView
        {
            get
            {
                if (this.currentViewState.ActionType == ActionType.None)
                {
                    return new UserControl();
                }

                return this.currentViewState.View();
            }
        }

        public ActionType ActionType
        {
            get { return this.currentViewState.ActionType; }
        }

        public string CurrentHeader
        {
            get { return this.currentViewState.Header; }
        }

        public FooterButtonType FooterButton1
        {
            get { return this.currentViewState.FooterButton1; }
        }

        public FooterButtonType FooterButton2
        {
            get { return this.currentViewState.FooterButton2; }
        }

        public FooterButtonType FooterButton3
        {
            get { return this.currentViewState.FooterButton3; }
        }

        /// <summary>
        /// The footer buttons and header are announced first, then the view.
        /// </summary>
        public void SetCurrentView(IViewState viewState)
        {
            this.currentViewState = viewState;

            this.FlushGUI();
            this.RaisePropertyChanged("CurrentView");
        }

        public void FlushGUI()
        {
            this.RaisePropertyChanged("FooterButton1");
            this.RaisePropertyChanged("FooterButton2");
            this.RaisePropertyChanged("FooterButton3");

            this.RaisePropertyChanged("Header");
        }
    }
}
