using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ProductAdapter
{
    /// <summary>
    /// This interface is part of the
    /// Mediator pattern
    /// that allows the code in Concerned Parameters to interact with the Product domain in a simplified
    /// way while avoiding a hard dependency to the Product domain.
    /// </summary>
    internal interface IProductAdapter
    {
        /// <summary>
        /// Read all parameters that are to be set in the parameter group, business needs all on these.
        /// </summary>
        /// <param name="parameterGroupId">Hard coded in application, agreed with ECU/OBIWAN TEAM that this group contains all parameters we need.</param>
        /// <returns>If ststus is not success return null</returns>
        IEnumerable<IParameter> ReadParametersFromGroup(string parameterGroupId);

        /// <summary>
        /// Reads a single parameter from product
        /// </summary>
        /// <param name="parameterCode">The TOCA code</param>
        /// <param name="nodeId">Invisible in UI. There is no node in tree view at all. Hard code this to value receieved from ECU/OBIWAN team</param>
        IParameter ReadParameter(string parameterCode, NodeId nodeId);

        /// <summary>
        /// Writes a value to a parameter on the product
        /// </summary>
        void WriteParameter(IParameter parameter);
    }
}
