namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.Collections.Generic;
    using Adapters.Parameter;
    using Baf.Ui.Common;
    using Views.Manager;

    /// <summary>A list of parameters shown by a ParameterListControl, with the actions on its rows.</summary>
    internal class ParameterListingViewModel : NotifyPropertyChanged, IParameterListingViewModel
    {
        private readonly IViewManager viewManager;
        private IEnumerable<IBindableToList> parameters;

        public ParameterListingViewModel(IParameterActionViewModel parameterActionViewModel, IViewManager viewManager)
        {
            this.ParameterActionViewModel = parameterActionViewModel;
            this.viewManager = viewManager;
        }

        public IParameterActionViewModel ParameterActionViewModel { get; private set; }

        public bool IsReadOnly
        {
            set { this.ParameterActionViewModel.IsContainerReadOnly = value; }
        }

        public IEnumerable<IBindableToList> Parameters
        {
            get { return this.parameters; }
            set
            {
                this.parameters = value;
                this.RaisePropertyChanged(() => this.Parameters);
            }
        }
    }
}
