namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using Adapters.Parameter;
    using Baf.Ui.Common;
    using Factories;

    /// <summary>The details of one parameter: description, control units, values and the parameters it relates to.</summary>
    internal class ParameterDetailViewModel : NotifyPropertyChanged, IParameterDetailViewModel
    {
        private readonly IViewModelFactory viewModelFactory;
        private IParameterListingViewModel dependenciesListing;

        public ParameterDetailViewModel(IParameterInformation parameter, IParameterActionViewModel parameterActionViewModel, IViewModelFactory viewModelFactory, bool showValue)
        {
            this.Parameter = parameter;
            this.ParameterActionViewModel = parameterActionViewModel;
            this.viewModelFactory = viewModelFactory;
            this.ShowValue = showValue;
        }

        public IParameterInformation Parameter { get; private set; }

        public IParameterActionViewModel ParameterActionViewModel { get; private set; }

        public bool ShowValue { get; private set; }

        public IParameterListingViewModel DependenciesListing
        {
            get
            {
                if (this.dependenciesListing == null)
                {
                    this.dependenciesListing = this.viewModelFactory.CreateParameterListingViewModel();
                    this.dependenciesListing.Parameters = this.Parameter.Relations;
                }

                return this.dependenciesListing;
            }
        }
    }
}
