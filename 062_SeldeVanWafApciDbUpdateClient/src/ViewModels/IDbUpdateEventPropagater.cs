/*
 * Contract for an object that raises download, progress and finished events for ApciPlus and
 * progress and finished events for Apci, each carrying ApciDbUpdateStatusEventArgs.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Client.Domain;

namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    public interface IDbUpdateEventPropagater
    {        
        event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbDownloadProgress;

        event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbUpdateProgress;

        event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbUpdateFinished;

        event EventHandler<ApciDbUpdateStatusEventArgs> apciDbUpdateProgress;

        event EventHandler<ApciDbUpdateStatusEventArgs> apciDbUpdateFinished;

        bool ForcedUpdate { get; }

        void Start();

        bool OngoingDbUpdateProcess();
    }
}
