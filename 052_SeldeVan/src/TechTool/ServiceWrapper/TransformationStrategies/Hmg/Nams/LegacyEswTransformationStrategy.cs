/*
 * Passes requests and responses through unchanged and ignores responseType; Dispose releases
 * nothing, so the strategy keeps working after disposal.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Hmg.Nams
{
    public class LegacyEswTransformationStrategy : ITransformationStrategy
    {
        public object SealRequest(object request)
        {
            return request;
        }

        public object UnsealResponse(Type responseType, object response)
        {
            return response;
        }

        public void Dispose()
        {
        }
    }
}
