namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System;
    using System.Windows.Controls;
    using GalaSoft.MvvmLight;
    using HelperClasses.Interface;

    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private readonly INavigationManager navigationManager;
        private readonly IViewStateManager viewStateManager;

        public string InstallerHeader { get; set; }

        public MainViewModel(INavigationManager navigationManager, IViewStateManager viewStateManager,
                             string installerVersion)
        {
            this.InstallerHeader = "Tech Tool Installer ("+ installerVersion + ")";
            // this is to track the viewmodel visible to the user and respond accordingly to the mouse clicks
            this.viewStateManager = viewStateManager;
            this.viewStateManager.PropertyChanged += this.OnViewStateManagerPropertyChanged;
            this.navigationManager = navigationManager;
            this.navigationManager.CloseRequested += this.OnCloseRequested;
        }

        public event EventHandler ViewClose;

        public UserControl CurrentView
        {
            get
            {
                return this.viewStateManager.CurrentView;
            }
        }

        public override void Cleanup()
        {
            this.viewStateManager.PropertyChanged -= this.OnViewStateManagerPropertyChanged;
            this.navigationManager.CloseRequested -= this.OnCloseRequested;
            base.Cleanup();
        }

        private void OnViewStateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentView":
                    this.RaisePropertyChanged("CurrentView");
                    break;
            }
        }

        private void OnCloseRequested(object sender, EventArgs e)
        {
            if (this.ViewClose != null)
            {
                this.ViewClose(this, e);
            }
        }
    }
}
