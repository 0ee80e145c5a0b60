/*
 * Serializes a given object into the supplied stream.
 */
using System.IO;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    internal interface IXmlSerializerWrapper
    {
        void Serialize(Stream stream, object schema);
    }
}
