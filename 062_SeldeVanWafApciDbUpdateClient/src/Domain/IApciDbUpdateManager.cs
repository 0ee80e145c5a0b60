/*
 * Contract for starting an update, reading its status and subscribing to pushed progress. It
 * extends the callback client interface, so an implementation also receives status pushes.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public interface IApciDbUpdateManager : IApciDbUpdateCallbackClient
    {
        event EventHandler<ApciDbUpdateStatusEventArgs> DbUpdateStatusProgress;

        void StartUpdate(bool forcedUpdate);

        DbUpdateStatus GetCurrentApciDbUpdateStatus();

        bool SubscribeApciDbUpdateStatus();

        bool UnSubscribeApciDbUpdateStatus();
    }
}
