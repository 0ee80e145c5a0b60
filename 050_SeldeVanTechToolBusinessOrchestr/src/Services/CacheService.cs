/*
 * Keeps an in-memory map from ISW transfer ids to their mutable IswFileTransferStatus objects and
 * exposes it as a read-only view. Callers change the status objects in place through that view,
 * while entries are added or removed only through the two methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public class CacheService : ICacheService
    {
        private readonly IDictionary<string, IswFileTransferStatus> iswFileTransfersStatus;

        public IReadOnlyDictionary<string, IswFileTransferStatus> PsIswFileTransfersStatus
        {
            get
            {
                // Each get wraps the live dictionary rather than copying it, so later additions
                // and removals show up in a view taken earlier.
                return new ReadOnlyDictionary<string, IswFileTransferStatus>(iswFileTransfersStatus);
            }
        }

        public CacheService()
        {
            iswFileTransfersStatus = new ConcurrentDictionary<string, IswFileTransferStatus>();
        }

        public CacheService(IDictionary<string, IswFileTransferStatus> iswFileTransfersStatus)
        {
            this.iswFileTransfersStatus = iswFileTransfersStatus;
        }

        public void AddProductServiceTaskIdForIswId(string eswmId, IswFileTransferStatus iswFileTransferStatus)
        {
            if (iswFileTransferStatus == null)
            {
                throw new ArgumentNullException(nameof(iswFileTransferStatus));
            }

            if (string.IsNullOrEmpty(eswmId))
            {
                throw new ArgumentNullException(nameof(eswmId));
            }

            // Together with the indexer assignment, this replaces any existing entry for the id
            // with the new status.
            if (iswFileTransfersStatus.ContainsKey(eswmId))
            {
                iswFileTransfersStatus.Remove(eswmId);
            }

            iswFileTransfersStatus[eswmId] = iswFileTransferStatus;
        }

        public void RemoveProductServiceTaskIdForIswId(string eswmId)
        {
            if (string.IsNullOrEmpty(eswmId))
            {
                throw new ArgumentNullException(nameof(eswmId));
            }

            // Removing an unknown id does nothing, while a null or empty id throws
            // ArgumentNullException.
            iswFileTransfersStatus.Remove(eswmId);
        }
    }
}
