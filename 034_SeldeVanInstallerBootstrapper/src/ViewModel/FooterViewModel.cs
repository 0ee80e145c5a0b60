/*
 * Footer bar view model. Button captions come from the IViewStateManager's current footer button
 * kinds through their Description() extension, and button commands come from the
 * INavigationManager. Only the captions are change-tracked; the command properties are read from
 * the navigation manager on each get without notification.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using Extensions;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight;
    using HelperClasses.Interface;

    public class FooterViewModel : ViewModelBase
    {
        private readonly IViewStateManager viewStateManager;
        private readonly INavigationManager navigationManager;

        public FooterViewModel(IViewStateManager viewStateManager, INavigationManager navigationManager)
        {
            this.navigationManager = navigationManager;
            this.viewStateManager = viewStateManager;
            // Cleanup removes this subscription; until it runs, the view state manager keeps this
            // view model reachable and notifying.
            this.viewStateManager.PropertyChanged += this.OnViewStateManagerPropertyChanged;
        }

        public string Button1
        {
            get
            {
                return this.viewStateManager.FooterButton1.Description();
            }
        }

        public string Button2
        {
            get
            {
                return this.viewStateManager.FooterButton2.Description();
            }
        }

        public string Button3
        {
            get
            {
                return this.viewStateManager.FooterButton3.Description();
            }
        }

        public RelayCommand Button1Command
        {
            get
            {
                return this.navigationManager.FooterButton1Command;
            }
        }

        public RelayCommand Button2Command
        {
            get
            {
                return this.navigationManager.FooterButton2Command;
            }
        }

        public RelayCommand Button3Command
        {
            get
            {
                return this.navigationManager.FooterButton3Command;
            }
        }

        /// <summary>
        /// Unsubscribes before the base cleanup, reversing the constructor's hookup.
        /// </summary>
        public override void Cleanup()
        {
            this.viewStateManager.PropertyChanged -= this.OnViewStateManagerPropertyChanged;
            base.Cleanup();
        }

        private void OnViewStateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each FooterButtonN change on the manager is renamed to ButtonN so the bound caption
            // re-reads. Other names, including any change to the commands, raise nothing here.
            switch (e.PropertyName)
            {
                case "FooterButton1":
                    this.RaisePropertyChanged("Button1");
                    break;
                case "FooterButton2":
                    this.RaisePropertyChanged("Button2");
                    break;
                case "FooterButton3":
                    this.RaisePropertyChanged("Button3");
                    break;
            }
        }
    }
}
