using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain
{
    /// <summary>
    /// This interface represents the domain object that:
    /// - Triggers a read of all concerned parameters using protocol,
    /// - Writes to report file the parameters that have changed values compared to last readout
    /// </summary>
    internal interface IConcernedParametersReadoutManager
    {
        /// <summary>
        /// Executes that main logic
        /// </summary>
        void Execute(string connectedProductId, ChassisId chassisId);
    }
}
