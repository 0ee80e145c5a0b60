/*
 * Combined state provider contract: reporting, async reporting, retrieval, publishing, plus
 * CreateDate.
 */
using System;

namespace SeldeVan.Baf.StateProvider
{
    public interface IStateProvider : IStateReporter, IStateReporterAsync, IStateRetriever, IStatePublisher
    {
        DateTime CreateDate { get; }
    }
}
