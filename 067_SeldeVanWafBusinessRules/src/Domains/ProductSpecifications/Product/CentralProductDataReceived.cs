/*
 * Product specification that treats DateTime.MinValue in CentralDataRetrievedAt as no central
 * data; any other timestamp counts as received.
 */
using System;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class CentralProductDataReceived : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.CentralDataRetrievedAt != DateTime.MinValue;
        }
    }
}
