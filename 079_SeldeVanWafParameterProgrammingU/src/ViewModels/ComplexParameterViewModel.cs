/*
 * Lets the user edit one parameter's complex value and then either keep or discard the edits. The
 * constructor clones the parameter's current value as a snapshot before any editing starts.
 * ConfirmChanges keeps the edits, refreshing node values first when needed, and then calls
 * CloseAction. CancelChanges hands the snapshot back to the parameter through SetValue.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.Diagnostics.CodeAnalysis;
    using Adapters;
    using Adapters.Parameter;
    using Adapters.Value;
    using Baf.Ui.Common;
    using Baf.Utility.Tracing;

    internal class ComplexParameterViewModel : NotifyPropertyChanged, IComplexParameterViewModel
    {
        private readonly IParameterValueItem parameter;
        private readonly IParameterValue initialParameterValue;
        private readonly IParameterActionViewModel parameterActionViewModel;
        private DelegateCommand confirmChangesCommand;
        private DelegateCommand cancelChangesCommand;

        public IParameterValueItem Parameter => parameter;

        public IParameterActionViewModel ParameterActionViewModel => parameterActionViewModel;

        public System.Action CloseAction { get; set; }

        public bool IsReadOnly { get; }

        public ComplexParameterViewModel(IParameterValueItem parameter, IParameterActionViewModel parameterActionViewModel,
            bool isReadOnly)
        {
            this.parameter = parameter;
            // Any one of the three flags makes the view read-only; for example, a restricted
            // parameter stays read-only even when the caller passes false.
            IsReadOnly = parameter.IsReadOnly || parameter.IsRestricted || isReadOnly;
            this.parameterActionViewModel = parameterActionViewModel;
            // The snapshot is taken here, before any editing, and is the value CancelChanges
            // restores.
            this.initialParameterValue = (IParameterValue)parameter.Value.Clone();
        }

        [ExcludeFromCodeCoverage]
        // Commands are not testable.
        public System.Windows.Input.ICommand ConfirmChangesCommand
        {
            get
            {
                if (confirmChangesCommand == null)
                {
                    // The command is built on first read and then reused by every later read.
                    confirmChangesCommand = new DelegateCommand(() => ConfirmChanges());
                }
                return confirmChangesCommand;
            }
        }

        internal void ConfirmChanges()
        {
            Tracer.TraceVerboseEntered();
            // Node values are refreshed only when the parameter is inconsistent and its value is
            // complex; any other value goes straight to closing.
            if (!Parameter.IsConsistent && Parameter.Value is IComplexParameterValue)
            {
                (Parameter.Value as IComplexParameterValue).RefreshNodeValues();
            }

            // The owner must assign CloseAction before confirming, or this call throws on null.
            CloseAction();
            Tracer.TraceVerboseLeaving();
        }

        public void CancelChanges()
        {
            Tracer.TraceVerboseEntered();
            // Unlike ConfirmChanges, cancelling does not call CloseAction.
            Parameter.SetValue(initialParameterValue);

            Tracer.TraceVerboseLeaving();
        }
    }
}
