/*
 * Header view model whose Title reads the IViewStateManager's CurrentHeader on every get.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using GalaSoft.MvvmLight;
    using HelperClasses.Interface;

    public class HeaderViewModel : ViewModelBase
    {
        private readonly IViewStateManager viewStateManager;

        public HeaderViewModel(IViewStateManager viewStateManager)
        {
            this.viewStateManager = viewStateManager;
            this.viewStateManager.PropertyChanged += this.OnViewStateManagerPropertyChanged;
        }

        public string Title
        {
            get
            {
                return this.viewStateManager.CurrentHeader;
            }
        }

        public override void Cleanup()
        {    
            this.viewStateManager.PropertyChanged -= this.OnViewStateManagerPropertyChanged;
            base.Cleanup();
        }

        private void OnViewStateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The manager announces Header while this view model exposes Title, so the name is
            // translated. Cleanup must run to detach from the manager.
            switch (e.PropertyName)
            {
                case "Header":
                    this.RaisePropertyChanged("Title");
                    break;
            }
        }
    }
}
