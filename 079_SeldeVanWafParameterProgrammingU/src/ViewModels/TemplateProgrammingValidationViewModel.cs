namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Baf.Ui.Common;
    using Factories;

    /// <summary>The template parameters that failed validation when a template is applied; continue applies the rest.</summary>
    internal class TemplateProgrammingValidationViewModel : NotifyPropertyChanged, ITemplateProgrammingValidationViewModel
    {
        private readonly IViewModelFactory viewModelFactory;
        private IParameterListingViewModel failedParameterListing;

        public TemplateProgrammingValidationViewModel(IEnumerable<ITemplateParameterListItem> failedParameters, string templateName, bool canContinue,
            IViewModelFactory viewModelFactory, IParameterItemFactory parameterItemFactory)
        {
            this.FailedParameters = failedParameters;
            this.TemplateName = templateName;
            this.CanContinue = canContinue;
            this.viewModelFactory = viewModelFactory;
            this.ContinueCommand = new DelegateCommand(this.Continue, () => this.CanContinue);
            this.CancelCommand = new DelegateCommand(this.Cancel);
        }

        public IEnumerable<ITemplateParameterListItem> FailedParameters { get; private set; }
        public string TemplateName { get; private set; }
        public bool CanContinue { get; private set; }
        public Action<bool?> CloseAction { get; set; }
        public ICommand ContinueCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public IParameterListingViewModel FailedParameterListing
        {
            get
            {
                if (this.failedParameterListing == null)
                {
                    this.failedParameterListing = this.viewModelFactory.CreateParameterListingViewModel();
                    this.failedParameterListing.Parameters = this.FailedParameters;
                }

                return this.failedParameterListing;
            }
        }

        public void Continue()
        {
            this.CloseAction?.Invoke(true);
        }

        public void Cancel()
        {
            this.CloseAction?.Invoke(false);
        }
    }
}
