namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    using System.Collections.Generic;

	using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;

    /// <summary>
    /// This class defines the LATT Readout Data class 
    /// </summary>
    public class LATReadoutData
    {
        //Public Properties
        public ReadoutVersion Version { get; set; }
        public List<Parameter> ParameterList { get; set; }
    }
}
