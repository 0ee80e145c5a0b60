namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.Linq;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Adapters.Value;
    using Baf.Ui.Common;
    using Factories;
    using Views.Manager;

    /// <summary>The actions on a parameter row: details, complex value editor, inconsistent values, password change, validation.</summary>
    internal class ParameterActionViewModel : IParameterActionViewModel
    {
        private readonly IParameterItemFactory parameterItemFactory;
        private readonly IViewManager viewManager;
        private readonly IViewModelFactory viewModelFactory;

        public ParameterActionViewModel(IParameterItemFactory parameterItemFactory, IViewManager viewManager, IViewModelFactory viewModelFactory)
        {
            this.parameterItemFactory = parameterItemFactory;
            this.viewManager = viewManager;
            this.viewModelFactory = viewModelFactory;
            this.DisplayParameterDetailsCommand = new DelegateCommand(p => this.DisplayParameterDetails(p as IParameterValueItem), p => p is IParameterValueItem);
            this.DisplayComplexParameterCommand = new DelegateCommand(p => this.DisplayComplexParameter(p as IParameterValueItem), p => p is IParameterValueItem);
            this.DisplayInconsistentParameterCommand = new DelegateCommand(p => this.DisplayInconsistentParameter(p as IParameterValueItem), p => p is IParameterValueItem);
            this.ChangePasswordCommand = new DelegateCommand(p => this.ChangePassword(p as IParameterValueItem), p => !this.IsContainerReadOnly && p is IParameterValueItem);
        }

        public ICommand DisplayParameterDetailsCommand { get; private set; }
        public ICommand DisplayComplexParameterCommand { get; private set; }
        public ICommand DisplayInconsistentParameterCommand { get; private set; }
        public ICommand ChangePasswordCommand { get; private set; }
        public bool IsContainerReadOnly { get; set; }

        public void DisplayParameterDetails(IParameterValueItem parameter)
        {
            var information = this.parameterItemFactory.CreateParameterInformation(parameter);
            this.viewManager.ShowDialog(this.viewModelFactory.CreateParameterDetailsViewModel(information, this, parameter.IsConsistent));
        }

        public void DisplayComplexParameter(IParameterValueItem complexParameter)
        {
            var viewModel = this.viewModelFactory.CreateComplexParameterViewModel(complexParameter, this, this.IsContainerReadOnly);
            if (!this.viewManager.ShowDialog(viewModel))
            {
                viewModel.CancelChanges();
            }
        }

        public void DisplayInconsistentParameter(IParameterValueItem inconsistentParameter)
        {
            var inconsistent = this.parameterItemFactory.CreateInconsistentParameter(inconsistentParameter);
            this.viewManager.ShowDialog(this.viewModelFactory.CreateInvalidParametersViewModel(new[] { inconsistent }, Enumerable.Empty<IParameterListItem>()));
        }

        public bool Validate(IParameterValue parameterItem)
        {
            var validatable = parameterItem as IValidatableParameterValue;
            return validatable == null || validatable.IsInRange();
        }

        private void ChangePassword(IParameterValueItem parameter)
        {
            var password = parameter.Value as IPasswordParameterValue;
            if (password == null)
            {
                return;
            }

            var viewModel = this.viewModelFactory.CreateChangePasswordViewModel(password.UnmaskedPassword, password.MaxLength);
            if (this.viewManager.ShowDialog(viewModel))
            {
                password.Value = viewModel.NewPassword;
            }
        }
    }
}
