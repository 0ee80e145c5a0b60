// Stand-in for the WCF data contracts in namespace SeldeVan.Waf.Services.Common.PartnerTypes (the product service and the WAF services'
// common types, outside this repository): only the members the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Services.Common.PartnerTypes
{
    [DataContract]
    public enum ProductVerificationType
    {
        [EnumMember] NoVerification,
        [EnumMember] RmiVerification
    }
}
