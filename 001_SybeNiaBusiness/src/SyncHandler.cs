/*
 * Runs one synchronization round: it asks the remote service for data and, only when the response
 * succeeded, applies it under a lock shared by all instances, then acknowledges it. NotAssigned
 * wipes the local database, Success performs a full initial load, and Done applies an incremental
 * update that falls back to a full load when the partner profile store is empty. A failed response
 * becomes an ApplicationException carrying the service's error message.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data;

namespace SybeNia.Business
{
  public class SyncHandler
  {
    private readonly IWelvolioCentralWrapper _wrapper;
    /// <summary>
    /// Static, so concurrent sync rounds from any instance apply data one at a time.
    /// </summary>
    private static readonly object Locker = new object();

    internal SyncHandler(IWelvolioCentralWrapper welvolioCentralWrapper)
    {
      _wrapper = welvolioCentralWrapper;
    }

    internal StatusCode ExecuteSync(string clientId, string userId, string version, bool singleUser)
    {
      // Trace is static, so this makes every later trace write in the process flush immediately.
      Trace.AutoFlush = true;
      Trace.WriteLine("Syncing from Welvolio Central...");

      var response = _wrapper.Synchronize(clientId, userId, version, singleUser);
      Trace.WriteLine("Sync from Welvolio Central status:" + response.Status);

      if (response.Succeed)
      {

        lock (Locker)
        {
          // Any other successful status falls through with no local change and no acknowledgement.
          switch (response.Status)
          {
              // Clear existing data upon unassigned machine
            case StatusCode.NotAssigned:
              var syncAccessClearDatabase = new SyncDataAccess();
              syncAccessClearDatabase.ClearDatabase(true);
              break;

            // execute init sync upon assiged with new release
            case StatusCode.Success:
              Init(response);
              // The acknowledgement is sent even when Init returned early on invalid data.
              _wrapper.AcknowledgeSynchronization(clientId);
              break;

            // execute incremental sync upon assigned with existing release
            case StatusCode.Done:
              // In single-user mode the user ID is passed down to the data layer; otherwise null
              // is passed.
              if (singleUser)
                Sync(response, userId);
              else
                Sync(response);
              _wrapper.AcknowledgeSynchronization(clientId);
              break;
          }

          return response.Status;
        }
      }

      var errorMessage = response.Error.Message;
      throw new ApplicationException(errorMessage);
    }

    private static void Sync(AuthorizationResponse response)
    {
      Sync(response, null);
    }

    private static void Sync(AuthorizationResponse response, string userId)
    {
      var syncAccess = new SyncDataAccess();

      if (!syncAccess.IsValidSyncData(response)) return;

      if (PartnerData.IsDatabaseEmpty)
      {
        syncAccess.ExecuteInit(response, userId);
      }
      else
      {
        syncAccess.ExecuteSync(response, userId);
      }
    }

    private static void Init(AuthorizationResponse response)
    {
      var syncAccess = new SyncDataAccess();

      if (!syncAccess.IsValidSyncData(response)) return;

      syncAccess.ExecuteInit(response, null);
    }
  }
}
