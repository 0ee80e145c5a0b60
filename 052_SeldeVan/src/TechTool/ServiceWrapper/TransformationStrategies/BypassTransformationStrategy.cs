/*
 * Passes requests and responses through untouched and ignores responseType; Dispose releases
 * nothing, so an instance keeps working afterward.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies
{
    public class BypassTransformationStrategy : ITransformationStrategy
    {
        public object SealRequest(object request)
        {
            // Bypass Strategy.
            return request;
        }

        public object UnsealResponse(Type responseType, object response)
        {
            // Bypass Strategy.
            return response;
        }

        public void Dispose()
        {
        }
    }
}
