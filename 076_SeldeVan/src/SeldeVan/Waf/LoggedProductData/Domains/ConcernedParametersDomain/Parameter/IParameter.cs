using System;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter
{
    /// <summary>
    /// Class represents a Concerned Parameters that we are to readout.
    ///
    /// Plays the role of a Entity in Concerned Parameters business domain context
    /// </summary>
    public interface IParameter
    {
        /// <summary>
        /// The paramete TOCA Code, the unique identifier
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Parameter value as integer. null if not an integer value type.
        /// </summary>
        Int32? ToInteger();

        /// <summary>
        /// Stores given integer value
        /// </summary>
        void SetIntegerValue(Int32 intValue);

        /// <summary>
        /// Returns the parameter value as an xml string that is to be written in the readout-report
        /// </summary>
        string ValueAsXml { get; }

        /// <summary>
        /// True if the parameter is a Tea2Plus. Otherwise false.
        /// </summary>
        bool IsTea2Plus { get; }
    }
}
