using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
    /// <summary>
    /// This class implements an J1939 parameter
    /// </summary>
    public class J1939Parameter : IParameter
    {
        /// <summary> The parameter id </summary>
        private J1939ParameterId _id;

        private IValueRecord _value;

        private string _description;

        private string _caption;

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; }
        }

        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        public void Fill(IParameter parameter)
        {
            throw new NotSupportedException();
        }

        public bool HasDefinition
        {
            get { throw new NotSupportedException(); }
        }

        public IParameterId Id
        {
            get { return this._id; }
        }

        public IValueRecord Value
        {
            get { return this._value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public J1939Parameter() : this(String.Empty)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Construct based on a J1939 parameter code
        /// </summary>
        /// <param name="parameterCode">The J1939 parameter code</param>
        public J1939Parameter(string parameterCode)
        {
            Tracer.TraceVerboseEntered();
            this._id = new J1939ParameterId(parameterCode);

            // Newly created parameter objects are set with a J1939StringRecord object by default
            this._value = new J1939StringRecord(200);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Set the value of the parameter to the parameter as a string
        /// </summary>
        /// <param name="s">String value of parameter result</param>
        public void SetValue(string s)
        {
            Tracer.TraceVerboseEntered();
            var val = this._value as J1939StringRecord;

            if (val != null)
            {
                val.SetValue(s);
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
