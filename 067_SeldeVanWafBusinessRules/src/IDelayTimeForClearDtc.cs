/*
 * Contract that computes a single TimeSpan delay from a list of physical nodes.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IDelayTimeForClearDtc
    {
        TimeSpan GetDelayTime(IList<PhysicalNode> physicalNodes);
    }
}
