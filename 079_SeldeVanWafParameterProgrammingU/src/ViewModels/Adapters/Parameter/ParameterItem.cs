/*
 * Wraps a domain parameter as a change-notifying view model that exposes caption, code,
 * consistency, authorization flags and a combined ParameterState flag set. The constructor
 * subscribes to the domain ValueChanged event and to the original value's PropertyChanged and
 * MustBeRecreated events. Each handler recomputes ParameterState through GetParameterState and
 * raises notifications. An original value that is an InconsistentParameterValue is replaced with a
 * fresh one from the value factory, and the handlers move to the new object. Subclasses override
 * IsChanged and the two change handlers to add value tracking.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ViewModels = SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class ParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Backing field for ParameterState; it holds the enum's default value until something
        /// assigns it.
        /// </summary>
        private ParameterState parameterState;
        protected readonly IParameterValueFactory parameterValueFactory;

        public string Caption
        {
            get
            {
                return Source.Caption;
            }
        }

        public string Code
        {
            get
            {
                return Source.Code;
            }
        }

        public virtual bool IsChanged
        {
            get
            {
                return Source.IsChanged;
            }
        }

        public bool IsValid
        {
            get
            {
                // Valid only when the domain reports consistency and the range check passed;
                // IsInRange stays true here unless a subclass sets it.
                return IsConsistent && IsInRange;
            }
        }

        public bool IsReadOnly { get; private set; }

        public Domains.Parameter.IParameter Source { get; private set; }

        public bool IsConsistent
        {
            get
            {
                return Source.IsConsistent;
            }
        }

        public bool IsChassisSpecific
        {
            get
            {
                return Source.IsChassisSpecific;
            }
        }

        public bool IsInRange { get; protected set; }

        public bool IsRestricted { get; private set; }

        public ParameterType ParameterType { get; private set; }

        public ParameterState ParameterState
        {
            get
            {
                return parameterState;
            }

            protected set
            {
                // Assigning an equal state raises no PropertyChanged, so repeated recomputation
                // does not disturb bindings.
                if (!parameterState.Equals(value))
                {
                    parameterState = value;
                    RaisePropertyChanged(() => ParameterState);
                }
            }
        }

        public IEnumerable<IFunctionGroup> FunctionGroups { get; private set; }

        public IParameterValue OriginalValue { get; private set; }

        public ParameterItem(Domains.Parameter.IParameter source, IParameterValue originalValue, IFunctionGroupFactory functionGroupFactory,
            IParameterValueFactory parameterValueFactory, bool isRestricted, bool isReadOnly)
        {
            // This check sits outside the try because ArgumentNullException derives from
            // ArgumentException and would otherwise be wrapped as an unexpected type.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            try
            {
                this.parameterValueFactory = parameterValueFactory;
                this.Source = source;
                // A null original value leaves OriginalValue null with nothing subscribed.
                if (originalValue != null)
                {
                    OriginalValue = originalValue;
                    OriginalValue.PropertyChanged += OnOriginalValueChanged;
                    OriginalValue.MustBeRecreated += OnOriginalValueMustBeRecreated;
                }

                // Maps the domain type to the view-model enum by name. A name with no matching
                // member makes Enum.Parse throw ArgumentException, which is rethrown as
                // UnexpectedParameterTypeException.
                ParameterType = (ParameterType)Enum.Parse(typeof(ParameterType), Source.Type.ToString());

                this.IsInRange = true;

                this.IsReadOnly = isReadOnly;
                this.IsRestricted = isRestricted;

                // The factory runs only when FunctionGroups is enumerated, and its cache returns
                // the same group for equal descriptions.
                FunctionGroups = Source.Groups.Select(group => functionGroupFactory.Create(group));

                Source.ValueChanged += OnValueChanged;
            }
            catch (ArgumentException e)
            {
                throw new ViewModels.Exceptions.UnexpectedParameterTypeException(e);
            }
        }

        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            ParameterState = GetParameterState();
            RaisePropertyChanged(() => IsChanged);
            RaisePropertyChanged(() => IsConsistent);
            RaisePropertyChanged(() => IsInRange);
            RaisePropertyChanged(() => IsValid);
        }

        protected virtual void OnOriginalValueChanged(object sender, EventArgs e)
        {
            ParameterState = GetParameterState();
            RaisePropertyChanged(() => IsChanged);
        }

        private void OnOriginalValueMustBeRecreated(object sender, EventArgs eventArgs)
        {
            RecreateOriginalValue();
        }

        public void RefreshOriginalValue()
        {
            // The old handlers are detached first so that the RaiseMustBeRecreated call below does
            // not route back into OnOriginalValueMustBeRecreated and recreate the value twice.
            if (OriginalValue is InconsistentParameterValue)
            {
                OriginalValue.PropertyChanged -= OnOriginalValueChanged;
                OriginalValue.MustBeRecreated -= OnOriginalValueMustBeRecreated;

                // Notify underlaying InconsistentParameterValue
                OriginalValue.RaiseMustBeRecreated();

                RecreateOriginalValue();
            }
            else
            {
                // Any other original value refreshes in place and keeps its subscriptions.
                OriginalValue.Refresh();
            }

            RaisePropertyChanged(() => OriginalValue);
        }

        /// <summary>
        /// Builds flags from the current properties, using the subclass's IsChanged. Example: an
        /// inconsistent, changed, restricted item yields Inconsistent, Changed and ReadOnly; a
        /// consistent, unchanged, in-range, editable item yields None.
        /// </summary>
        protected ParameterState GetParameterState()
        {
            ParameterState parameterState = ParameterState.None;
            if (!IsConsistent)
            {
                parameterState |= ParameterState.Inconsistent;
            }
            if (IsChanged)
            {
                parameterState |= ParameterState.Changed;
            }
            if (!IsInRange)
            {
                parameterState |= ParameterState.OutOfRange;
            }
            if (IsReadOnly || IsRestricted)
            {
                parameterState |= ParameterState.ReadOnly;
            }

            return parameterState;
        }

        /// <summary>
        /// Unsubscribes from the discarded value before replacing it, then runs the full virtual
        /// OnValueChanged path so subclasses update Value and every flag is re-announced.
        /// </summary>
        private void RecreateOriginalValue()
        {
            OriginalValue.MustBeRecreated -= OnOriginalValueMustBeRecreated;
            OriginalValue.PropertyChanged -= OnOriginalValueChanged;

            OriginalValue = parameterValueFactory.CreateValue(Source);

            OriginalValue.PropertyChanged += OnOriginalValueChanged;
            OriginalValue.MustBeRecreated += OnOriginalValueMustBeRecreated;

            OnValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only ParameterState is notified; the IsReadOnly and IsRestricted properties change
        /// without an event.
        /// </summary>
        public void UpdateAuthorization(bool isRestricted, bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            IsRestricted = isRestricted;

            ParameterState = GetParameterState();
        }
    }
}
