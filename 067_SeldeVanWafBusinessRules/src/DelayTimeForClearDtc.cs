using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// A business rule that returns the time to wait between clearing DTCs on different ECUs
    /// </summary>
    /// <story referenceId="#39196"/>
    public class DelayTimeForClearDtc : IDelayTimeForClearDtc
    {
        /// <summary>
        /// Gets the delay time.
        /// </summary>
        public TimeSpan GetDelayTime(IList<PhysicalNode> physicalNodes)
        {
            if (!physicalNodes.Any(physicalNode => physicalNode.ElectricalArchitecture == ArchitectureType.Tea2Plus))
                return new TimeSpan(0, 0, 0, 0);

            return new TimeSpan(0, 0, 0, 15);
        }
    }
}
