/*
 * Adds a current value to a parameter item and derives change, range and state by comparing it
 * with the original value through an injected comparer. Domain changes, original-value changes and
 * property changes on the current value all clear the cached IsChanged and recheck IsInRange
 * before ParameterState. On a domain change, an InconsistentParameterValue held as Value is
 * replaced by the factory, and other values refresh in place.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;
    using Baf = SeldeVan.Baf.Utility;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;

    internal abstract class ParameterValueItem : ParameterItem, IParameterValueItem
    {
        private readonly IEqualityComparer<IParameterValue> parameterValueEqualityComparer;
        /// <summary>
        /// Cached IsChanged result; null means stale, and every change handler resets it so the
        /// next read recomputes it.
        /// </summary>
        private bool? isChanged;
        private IParameterValue value;

        public IParameterValue Value
        {
            get
            {
                return value;
            }

            private set
            {
                // Replaces the value when none is held yet or the comparer reports a difference.
                // An equal value keeps the old object and its subscription and raises nothing.
                if (this.value == null || !parameterValueEqualityComparer.Equals(value, this.value))
                {
                    if (this.value != null)
                    {
                        this.value.PropertyChanged -= OnValuePropertyChanged;
                    }

                    this.value = value;
                    if (this.value != null)
                    {
                        this.value.PropertyChanged += OnValuePropertyChanged;
                    }

                    RaisePropertyChanged(() => Value);
                }
            }
        }

        public override bool IsChanged
        {
            get
            {
                if (!isChanged.HasValue)
                {
                    isChanged = IsValueChanged();
                }

                return isChanged.Value;
            }
        }

        protected ParameterValueItem(Domains.Parameter.IParameter source, IParameterValue originalValue, IParameterValue value, IFunctionGroupFactory functionGroupFactory, IParameterValueFactory parameterValueFactory, bool isRestricted, bool isReadOnly, IEqualityComparer<IParameterValue> parameterValueEqualityComparer)
            : base(source, originalValue, functionGroupFactory, parameterValueFactory, isRestricted, isReadOnly)
        {
            // The comparer must be set before GetParameterState below, which reads IsChanged and
            // so calls the comparer.
            this.parameterValueEqualityComparer = parameterValueEqualityComparer;
            Value = value;
            IsInRange = !IsOutOfRange();
            ParameterState = GetParameterState();
        }

        public virtual void SetValue(IParameterValue value)
        {
            Baf.Tracing.Tracer.TraceVerboseEntered();

            Value.SetValue(value);

            Baf.Tracing.Tracer.TraceVerboseLeaving();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            Baf.Tracing.Tracer.TraceVerboseEntered();

            Value.SetValueFromTemplate(value);

            Baf.Tracing.Tracer.TraceVerboseLeaving();
        }

        protected override void OnValueChanged(object sender, EventArgs e)
        {
            if (Value is InconsistentParameterValue)
            {
                Value = parameterValueFactory.CreateValue(Source);
            }
            else
            {
                Value.Refresh();
            }

            // The cache is cleared and the range rechecked before the base handler runs, so its
            // GetParameterState sees the new IsChanged and IsInRange.
            isChanged = null;
            IsInRange = !IsOutOfRange();
            base.OnValueChanged(sender, e);
            RaisePropertyChanged(() => Value);
        }

        protected override void OnOriginalValueChanged(object sender, EventArgs e)
        {
            isChanged = null;
            base.OnOriginalValueChanged(sender, e);
        }

        /// <summary>
        /// Only values implementing IValidatableParameterValue can be out of range; any other
        /// value, including null, counts as in range.
        /// </summary>
        protected bool IsOutOfRange()
        {
            var validatableValue = Value as IValidatableParameterValue;
            return validatableValue != null && !validatableValue.IsInRange();
        }

        private void OnValuePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            isChanged = null;
            IsInRange = !IsOutOfRange();
            ParameterState = GetParameterState();
            RaisePropertyChanged(() => Value);
        }

        /// <summary>
        /// Compares current and original directly when both are usable values. If Value is null, or
        /// either side is an InconsistentParameterValue, it falls back to the domain parameter's
        /// IsChanged.
        /// </summary>
        private bool IsValueChanged()
        {
            if (Value != null && !(Value is InconsistentParameterValue)
                && !(OriginalValue is InconsistentParameterValue))
            {
                return !parameterValueEqualityComparer.Equals(Value, OriginalValue);
            }
            else
            {
                return base.IsChanged;
            }
        }
    }
}
