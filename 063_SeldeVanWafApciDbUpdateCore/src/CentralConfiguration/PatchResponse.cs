/*
 * Result of an APCI update call: a return code plus the patches to fetch.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    using System.Collections.Generic;

    public class PatchResponse
    {
        public IList<IUpdatePatch> Patches { get; private set; }
        public PatchResponseReturnCode ReturnCode { get; set; }

        public PatchResponse()
        {
            // Starts empty so callers can add patches without a null check.
            Patches = new List<IUpdatePatch>();
        }
    }
}
