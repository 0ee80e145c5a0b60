/*
 * Disposable pair of transforms: one seals an outgoing request and the other unseals a response
 * into a given type.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface ITransformationStrategy
        : IDisposable
    {
        object SealRequest(object request);
        object UnsealResponse(Type responseType, object response);
    }
}
