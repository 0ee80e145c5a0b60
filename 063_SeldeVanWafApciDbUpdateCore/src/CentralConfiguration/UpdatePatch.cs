/*
 * Defines the patch record (an identifier, a key and a download result) and a comparer that treats
 * two patches as equal when their identifiers match, ignoring key and download result.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    using System;
    using System.Collections.Generic;
    using SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent;

    public class UpdatePatchEqualityComparer
        : IEqualityComparer<UpdatePatch>
    {
        /// <summary>
        /// Two null patches are equal, and a null patch never equals a non-null one. A null FidoId
        /// equals only another null FidoId. Otherwise the identifiers are compared with string
        /// equality, which is case-sensitive.
        /// </summary>
        public bool Equals(UpdatePatch x, UpdatePatch y)
        {
            if (x != null)
            {
                if (y == null)
                {
                    return false;
                }

                if (x.FidoId == null)
                {
                    return y.FidoId == null;
                }

                return x.FidoId.Equals(y.FidoId);
            }

            return y == null;
        }

        /// <summary>
        /// A null patch and a patch with a null FidoId both hash to 0. This keeps equal patches on
        /// equal hashes.
        /// </summary>
        public int GetHashCode(UpdatePatch obj)
        {
            if (obj != null && obj.FidoId != null)
            {
                return obj.FidoId.GetHashCode();
            }

            return 0;
        }
    }

    [Serializable]
   
    public class UpdatePatch : IUpdatePatch
    {
        public string FidoId { get; set; }
        public byte[] Key { get; set; }
        public DownloadResult DownloadResult { get; set; }

        public UpdatePatch(string fidoId, byte[] key)
        {
            FidoId = fidoId;
            Key = key;
        }

        public UpdatePatch()
        {
            
        }
    }
}
