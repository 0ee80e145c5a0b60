/*
 * Adapts one template entry, with its own code, caption and value, to the parameter item
 * interface, optionally backed by the matching product parameter. Members that depend on the
 * product delegate to BaseParameter when it exists. Without it they give defaults: read-only, not
 * chassis specific, Configuration type, no source and no function groups. Change, consistency,
 * range, restriction and state members return constants, and the original-value and authorization
 * methods do nothing.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;
    using Baf = SeldeVan.Baf.Utility;
    using SeldeVan.Baf.Ui.Common;

    internal class TemplateParameterListItem : NotifyPropertyChanged, ITemplateParameterListItem
    {
        public string Code { get; private set; }

        public IParameterValue Value { get; private set; }

        public string Caption { get; private set; }

        public bool ExistsInProduct
        {
            // A null BaseParameter means the entry has no counterpart in the product.
            get { return BaseParameter != null; }
        }

        public IParameterValueItem BaseParameter { get; private set; }

        public ValidationResult ValidationResult { get; set; }

        public bool IsReadOnly
        {
            get { return BaseParameter == null || BaseParameter.IsReadOnly; }
        }

        public bool IsChassisSpecific
        {
            get { return BaseParameter != null && BaseParameter.IsChassisSpecific; }
        }

        public TemplateParameterListItem(string code, string caption, IParameterValue value, IParameterValueItem baseParameter)
        {
            this.Code = code;
            this.Caption = caption;
            this.Value = value;
            this.BaseParameter = baseParameter;
            // New entries start as Valid; the public setter lets callers store later validation
            // results.
            this.ValidationResult = ValidationResult.Valid;
        }

        public void SetValue(IParameterValue value)
        {
            Baf.Tracing.Tracer.TraceVerboseEntered();

            // Writes into the held value object; the Value reference itself never changes after
            // construction.
            Value.SetValue(value);

            Baf.Tracing.Tracer.TraceVerboseLeaving();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
        }

        public bool IsChanged
        {
            get { return false; }
        }

        public bool IsValid
        {
            // Validity is read from the held value through an as-cast to ITemplateParameterValue.
            get { return (Value as ITemplateParameterValue).IsValid; }
        }

        public Domains.Parameter.IParameter Source
        {
            get { return BaseParameter == null ? null : BaseParameter.Source; }
        }

        public bool IsConsistent
        {
            get { return true; }
        }

        public bool IsInRange
        {
            get { return true; }
        }

        public bool IsRestricted
        {
            get { return false; }
        }

        public ParameterType ParameterType
        {
            // Example: an entry with no product parameter reports Configuration; otherwise it
            // reports the product parameter's own type.
            get { return BaseParameter == null ? ParameterType.Configuration : BaseParameter.ParameterType; }
        }

        public ParameterState ParameterState
        {
            get { return ParameterState.None; }
        }

        public IEnumerable<IFunctionGroup> FunctionGroups
        {
            get { return BaseParameter == null ? null : BaseParameter.FunctionGroups; }
        }

        public IParameterValue OriginalValue
        {
            get { return null; }
        }

        public void RefreshOriginalValue()
        {
        }

        public void UpdateAuthorization(bool isRestricted, bool isReadOnly)
        {
        }
    }
}
