namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Baf.Utility.Tracing;
    using Torronix.ApciPlus.Architecture.Entities;

    /// <summary> A parameter adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.IInternalParameter" />
    internal class ParameterAdapter : IInternalParameter
    {
        /// <summary> The groups. </summary>
        private List<IParameterGroup> groups;

        /// <summary> The node values. </summary>
        private List<INodeValue> nodeValues;

        /// <summary> The relations. </summary>
        private List<IParameterRelation> relations;

        /// <summary> The parameter. </summary>
        private readonly Torronix.ApciPlus.Architecture.Entities.IParameter parameter;

        /// <summary> The parameter code (filename). </summary>
        private readonly string code;

        /// <summary> Type of the ECT. </summary>
        private readonly ParameterElectricalArchitecture electricalArchitecture;

        /// <summary> True if changing node values. </summary>
        private bool changingNodeValues;

        /// <summary> Initializes a new instance of the <see cref="ParameterAdapter"/> class. </summary>
        /// <exception cref="ArgumentNullException">        Thrown when code or parameter are null. </exception>
        /// <exception cref="ArgumentOutOfRangeException">  Thrown when electricalArchitecture is None. </exception>
        /// <param name="code">                     Name of the parameter file. </param>
        /// <param name="parameter">                The ApciPlusParameter. </param>
        /// <param name="electricalArchitecture">      Type of the ECT. </param>
        public ParameterAdapter(string code, Torronix.ApciPlus.Architecture.Entities.IParameter parameter, ParameterElectricalArchitecture electricalArchitecture)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new ArgumentNullException("code");
            }

            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            if (electricalArchitecture == ParameterElectricalArchitecture.Unknown)
            {
                throw new ArgumentOutOfRangeException("electricalArchitecture");
            }

            this.code = code;
            this.parameter = parameter;
            this.electricalArchitecture = electricalArchitecture;
            if (parameter.Value.HasValue)
            {
                this.OriginalLowLevelData = parameter.ExportValueToXml();
            }
        }

        /// <summary>
        /// Event handler. Called by ValueChanged event of node values. Propagate its values through
        /// the other values.
        /// </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void NodeValueChanged(object sender, EventArgs e)
        {
            if (this.changingNodeValues)
            {
                return;
            }

            this.changingNodeValues = true;

            try
            {
                IValue valueChanged = (IValue)sender;

                // set the new value to all the other node values which have a different value
                foreach (INodeValue nodeValue in this.nodeValues)
                {
                    if (!ReferenceEquals(nodeValue.Value, valueChanged))
                    {
                        nodeValue.Value.CopyValueFrom(valueChanged);
                    }
                }

                this.OnValueChanged();
            }
            finally
            {
                this.changingNodeValues = false;
            }
        }

        /// <summary> Gets or sets a value indicating whether this instance is writable. </summary>
        /// <value> true if this instance is writable, false if not. </value>
        public bool IsWritable { get; set; }

        /// <summary> Gets or sets a value indicating whether this instance is writing successful. </summary>
        /// <value> true if this instance is writing successful, false if not. </value>
        public bool IsWritingSuccessful { get; set; }

        /// <summary> Gets or sets a value indicating whether this instance is readable. </summary>
        /// <value> true if this instance is readable, false if not. </value>
        public bool IsReadable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is chassis specific.
        /// </summary>
        /// <value>
        /// True if this instance is chassis specific, false otherwise.
        /// </value>
        public bool IsChassisSpecific { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is changed.
        /// </summary>
        /// <value>
        /// True if this instance is changed, false if not.
        /// </value>
        public bool IsChanged
        {
            get { return this.NodeValues.Any(n => n.Value.HasValue && n.Value.IsChanged); }
        }

        /// <summary> Gets the caption. </summary>
        /// <value> The caption. </value>
        public string Caption
        {
            get
            {
                return this.parameter.Caption;
            }
        }

        /// <summary> Gets information describing the parameter. </summary>
        /// <value> Information describing the parameter. </value>
        public string Description
        {
            get
            {
                return this.parameter.Description;
            }
        }

        /// <summary> Gets the code. </summary>
        /// <value> The code. </value>
        public string Code
        {
            get
            {
                return this.code;
            }
        }

        /// <summary> Gets or sets the type. </summary>
        /// <value> The type. </value>
        public ParameterType Type { get; set; }

        /// <summary> Gets the relations of this parameter. </summary>
        /// <value> The relations of the parameter. </value>
        public IEnumerable<IParameterRelation> Relations
        {
            get
            {
                return this.relations != null ? this.relations.AsReadOnly() : new List<IParameterRelation>();
            }

            set
            {
                this.relations = new List<IParameterRelation>(value);
            }
        }

        /// <summary> Gets the node values. </summary>
        /// <value> The node values. </value>
        public IEnumerable<INodeValue> NodeValues
        {
            get
            {
                return this.nodeValues.AsReadOnly();
            }

            set
            {
                // remove events from previous node values
                if (this.nodeValues != null)
                {
                    foreach (INodeValue nv in this.nodeValues)
                    {
                        nv.Value.ValueChanged -= this.NodeValueChanged;
                    }
                }

                this.nodeValues = new List<INodeValue>(value);

                // add events for every unique IValue on the new node values
                IEnumerable<IValue> uniqueValues = this.nodeValues.Select(v => v.Value).Distinct();
                foreach (IValue uniqueValue in uniqueValues)
                {
                    uniqueValue.ValueChanged += this.NodeValueChanged;
                }
            }
        }

        /// <summary> Gets the groups that contain the parameter. </summary>
        /// <value> The groups. </value>
        public IEnumerable<IParameterGroup> Groups
        {
            get
            {
                return this.groups.AsReadOnly();
            }

            set
            {
                this.groups = new List<IParameterGroup>(value);
            }
        }

        /// <summary> Gets the value. </summary>
        /// <exception cref="InvalidOperationException"> Thrown when an operation is not valid in the current context. </exception>
        /// <value> The value. </value>
        public IValue Value
        {
            get
            {
                if (this.nodeValues != null && this.nodeValues.Any() && this.IsConsistent)
                {
                    return this.nodeValues.First().Value;
                }

                throw new InvalidOperationException("Not consistent");
            }
        }

        /// <summary> Event queue for all listeners interested in ValueChanged events. </summary>
        public event EventHandler ValueChanged;

        /// <summary> Executes the  value changed action. </summary>
        protected virtual void OnValueChanged()
        {
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is consistent. all parameter values are the
        /// same across the nodeValues
        /// </summary>
        /// <value> true if this instance is consistent, false if not. </value>
        public bool IsConsistent
        {
            get
            {
                if (this.nodeValues == null || !this.nodeValues.Any())
                {
                    Tracer.TraceVerbose("The parameter {0} cannot be inconsistent as it currently has no node values", this.Code);
                    return true;
                }

                List<IValue> parameterValues = this.nodeValues.Select(n => n.Value).ToList();

                // if all the values are mapped to the same parameter value
                if (parameterValues.Count == 1)
                {
                    return true;
                }

                IValue firstValue = parameterValues.First();
                ValueEqualityComparer comparer = new ValueEqualityComparer();

                // if all the other values are equal to the first one
                return parameterValues.All(v => comparer.Equals(firstValue, v));
            }
        }

        /// <summary> Gets the type of the ECT. </summary>
        /// <value> The type of the ECT. </value>
        public ParameterElectricalArchitecture ElectricalArchitecture
        {
            get { return this.electricalArchitecture; }
        }

        /// <summary>
        /// Gets original data before changing. It's asssigned when the value of the parameter is
        /// assigned or when a snapshot is requested.
        /// </summary>
        /// <value> The original low level data. </value>
        public string OriginalLowLevelData { get; private set; }

        /// <summary> Gets the current low level data. </summary>
        /// <value> The current low level data. </value>
        public string CurrentLowLevelData
        {
            get { return this.parameter.ExportValueToXml(); }
        }

        /// <summary>
        /// Resets the original low level data: this method needs to be called after reverting all changes in a group
        /// </summary>
        public void ResetOriginalLowLevelData()
        {
            this.OriginalLowLevelData = this.CurrentLowLevelData;
        }

        /// <summary> Gets or sets a value indicating whether this instance is visible. </summary>
        /// <value> true if this instance is visible, false if not. </value>
        public bool IsVisible { get; set; }

        /// <summary> Gets the internal APCI plus parameter. </summary>
        /// <value> The internal APCI plus parameter. </value>
        public Torronix.ApciPlus.Architecture.Entities.IParameter ApciParameter
        {
            get { return this.parameter; }
        }
    }
}
