/*
 * Gates local authorization on a stored usage date and runs synchronization with the remote
 * service through an injected wrapper, which also serves ValidateClientOnline and
 * SyncNavStructure. Validate and GetSynchronizationDate first run the usage-date check, which
 * wipes the local database when the date is missing or ahead of the clock. Synchronize may fetch
 * database login keys on a worker thread while SyncHandler applies the sync, then store them in
 * the single SynchronizationSettings record. The seed and release ID accessors read and write that
 * same record with an insert-or-update pattern.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using SybeNia.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using SybeNia.Common.Entities.DataContracts;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data;

namespace SybeNia.Business
{
  public class Authorization
  {
    private readonly IWelvolioCentralWrapper wrapper;
    private readonly IMachineInfo machineInfo;

    public Authorization()
    {
      wrapper = new WelvolioCentralWrapper();
      machineInfo = new MachineInfo();
    }

    /// <summary>
    /// Lets callers inside the assembly supply their own wrapper and machine info instead of the
    /// concrete ones built by the public constructor.
    /// </summary>
    internal Authorization(IWelvolioCentralWrapper welvolioCentralWrapper, IMachineInfo machineInfo)
    {
      wrapper = welvolioCentralWrapper;
      this.machineInfo = machineInfo;
    }

    public bool Validate(string userId, string appId)
    {
      // The && short-circuits: when the date check fails, the database has already been cleared
      // and the user and application are never checked, so the result is false.
      return ValidateLastSyncDate() && new AuthorityDataAccess().Validate(userId, appId);
    }

    /// <summary>
    /// Returns false and clears the local database when the stored last usage date is
    /// DateTime.MinValue or later than now plus one minute; otherwise it calls ResetLastUsageDate
    /// and returns true.
    /// </summary>
    private bool ValidateLastSyncDate()
    {
      SyncIdDataAccess syncIdDataAccess = new SyncIdDataAccess();
      DateTime lastSyncDate = syncIdDataAccess.GetLastUsageDate();
      // The one-minute margin lets a stored date slightly ahead still pass: at 10:00 a stored
      // 10:00:40 is before 10:01 and passes, while a stored 10:02 triggers the wipe.
      DateTime now = DateTime.Now.AddMinutes(1.0);
      if (lastSyncDate == DateTime.MinValue || lastSyncDate > now)
      {
        Trace.TraceInformation("Cleared Balder database: " + lastSyncDate + " " + now);
        var syncDataAccess = new SyncDataAccess();
        syncDataAccess.ClearDatabase(true);
        return false;
      }
      else
      {
        new SyncIdDataAccess().ResetLastUsageDate();
        return true;
      }
    }


    /// <summary>
    /// Both arguments must be non-blank; null, empty or whitespace-only values raise
    /// ApplicationException rather than ArgumentException.
    /// </summary>
    public Applications GetApplications(string userId, string mainApplication)
    {
      if (userId == null || userId.Trim() == "")
      {
        throw new ApplicationException("Invalid argument.");
      }
      if (mainApplication == null || mainApplication.Trim() == "")
      {
        throw new ApplicationException("Invalid argument.");
      }

      AuthorityDataAccess adt = new AuthorityDataAccess();
      return adt.GetApplications(userId, mainApplication);
    }

    public XmlNode GetNavigationStructure(string userID)
    {
      NavigationStructureDataAccess ndt = new NavigationStructureDataAccess();
      string navStructure = ndt.Get(userID);

      XmlDocument xmlDoc = new XmlDocument();
      // LoadXml throws XmlException if the stored string is not well-formed XML; only the root
      // element is handed back.
      xmlDoc.LoadXml(navStructure);
      return xmlDoc.DocumentElement;
    }

    public DateTime GetSynchronizationDate()
    {
      // A failed check returns DateTime.MinValue as a sentinel, after the database has already
      // been cleared.
      if (!ValidateLastSyncDate())
      {
        return DateTime.MinValue;
      }
      return new SyncIdDataAccess().GetDate();
    }

    public string SyncNavStructure(string dealerId, string version, string number)
    {
      return wrapper.SyncNavStructure(dealerId, version, number);
    }

    public AuthorizationProfile GetAuthorization(string userID, string appID)
    {
      AuthorityDataAccess authorityDA = new AuthorityDataAccess();
      return authorityDA.GetAuthorization(userID, appID);
    }

    /// <summary>
    /// Picks a path from the inputs: with database types and a version it syncs, and also fetches
    /// login keys if retrieveAPCIDBPassword is set; with neither it only syncs; any other mix
    /// returns PreSyncFailed without contacting the service.
    /// </summary>
    public BLStatusCode Synchronize(string userId, string version, DatabaseType[] databaseTypes, string apciPlusDatabaseVersion, bool singleUser, bool retrieveAPCIDBPassword)
    {
      // retrieve keys in a different task and synchronize
      if (databaseTypes != null && databaseTypes.Length > 0 && !string.IsNullOrEmpty(apciPlusDatabaseVersion))
      {
        if (retrieveAPCIDBPassword)
        {
          SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();

          // Key retrieval needs a stored seed and release ID; without them nothing is synchronized
          // and PreSyncFailed is returned.
          if (synchronizationSettings == null || synchronizationSettings.Seed == null || string.IsNullOrEmpty(synchronizationSettings.ReleaseId))
            return BLStatusCode.PreSyncFailed;

          // beginning of a task to retrieve apciplus login keys
          bool keysRetrieved = false;
          // The worker fetches keys while the sync runs on this thread; a failure is logged and
          // leaves keysRetrieved false instead of escaping the thread.
          var worker = new Thread(() =>
          {
            try
            {
              SetEncryptedApciPlusLoginKey(databaseTypes, apciPlusDatabaseVersion, ref synchronizationSettings);
              keysRetrieved = true;
            }
            catch (Exception ex)
            {
              Trace.TraceError("Failed to get ApciPlus Keys: {0}", ex.ToString());
            }
          });

          worker.Start();

          StatusCode statusCode = Synchronize(userId, version, singleUser);

          // Join must come before keysRetrieved or the settings are read, so the worker's writes
          // are complete and visible here.
          worker.Join();

          if (statusCode == StatusCode.Success || statusCode == StatusCode.Done)
          {
            // A successful sync without keys is reported as PreSyncFailed and the settings are not
            // saved; for other statuses the keys are dropped and the status is converted as is.
            if (!keysRetrieved)
              return BLStatusCode.PreSyncFailed;

            SynchronizationDataAccess dal = new SynchronizationDataAccess();
            // Persists the settings with the keys the worker merged into this same local variable.
            dal.Update(synchronizationSettings);
          }

          return statusCode.ConvertEnumToEnum<StatusCode, BLStatusCode>();
        }
        else
        {
          StatusCode statusCode = Synchronize(userId, version, singleUser);
          return statusCode.ConvertEnumToEnum<StatusCode, BLStatusCode>();
        }
      }
      if (databaseTypes == null || databaseTypes.Length == 0)
      {
        // apcidb ReleaseId not found, synchronize as usual.
        if (string.IsNullOrEmpty(apciPlusDatabaseVersion))
        {
          StatusCode statusCode = Synchronize(userId, version, singleUser);

          return statusCode.ConvertEnumToEnum<StatusCode, BLStatusCode>();
        }
      }
      return BLStatusCode.PreSyncFailed;
    }

    /// <summary>
    /// Runs a SyncHandler over the shared wrapper with this machine's client ID; any exception from
    /// ExecuteSync propagates to the caller.
    /// </summary>
    private StatusCode Synchronize(string userId, string version, bool singleUser)
    {
      SyncHandler aPIPlusSyncHandler = new SyncHandler(wrapper);
      StatusCode statusCode = aPIPlusSyncHandler.ExecuteSync(machineInfo.ClientId, userId, version, singleUser);

      return statusCode;
    }

    private SynchronizationSettings GetSynchronizationSettings()
    {
      SynchronizationDataAccess dal = new SynchronizationDataAccess();
      SynchronizationSettings synchronizationSettings = dal.Get();

      return synchronizationSettings;
    }

    /// <summary>
    /// Inserts a new settings record holding only the seed when none exists; otherwise overwrites
    /// the seed and keeps the other fields.
    /// </summary>
    public void SetSeed(SeedRequest request)
    {
      SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();
      SynchronizationDataAccess dal = new SynchronizationDataAccess();

      if (synchronizationSettings == null)
      {
        synchronizationSettings = new SynchronizationSettings { Seed = request.Seed };
        dal.Insert(synchronizationSettings);
        return;
      }
      synchronizationSettings.Seed = request.Seed;
      dal.Update(synchronizationSettings);
    }

    public byte[] GetSeed()
    {
      SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();

      if (synchronizationSettings == null)
        return null;

      return synchronizationSettings.Seed;
    }

    public void SetTechToolReleaseId(TechToolReleaseIdRequest request)
    {
      SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();
      SynchronizationDataAccess dal = new SynchronizationDataAccess();

      if (synchronizationSettings == null)
      {
        synchronizationSettings = new SynchronizationSettings { ReleaseId = request.ReleaseId };
        dal.Insert(synchronizationSettings);
        return;
      }
      synchronizationSettings.ReleaseId = request.ReleaseId;
      dal.Update(synchronizationSettings);
    }

    public string GetTechToolReleaseId()
    {
      SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();

      if (synchronizationSettings == null)
        return null;

      return synchronizationSettings.ReleaseId;
    }

    /// <summary>
    /// Returns null when there are no settings, no database entries, no entry of the requested
    /// type, or an empty password; otherwise returns the stored password.
    /// </summary>
    public string GetApciPlusLoginKey(DatabaseType databaseTypes)
    {
      SynchronizationSettings synchronizationSettings = GetSynchronizationSettings();

      if (synchronizationSettings == null)
        return null;

      if (synchronizationSettings.APCIDatabases == null || synchronizationSettings.APCIDatabases.Count == 0)
        return null;
   
      APCIDatabase apciDatabaseLoginKey = synchronizationSettings.APCIDatabases.Find(apciDatabase => apciDatabase.DatabaseType == databaseTypes);
      
      if (apciDatabaseLoginKey != null && !string.IsNullOrEmpty(apciDatabaseLoginKey.APCIPlusPassword))
        return apciDatabaseLoginKey.APCIPlusPassword;

      return null;
    }

    /// <summary>
    /// Merges the response into the settings by database type: matching entries get the new
    /// password, unseen types are appended as copies, and entries absent from the response are
    /// kept. A null response or a null database list throws before the settings are touched.
    /// </summary>
    internal void SetEncryptedApciPlusLoginKey(DatabaseType[] databaseType, string apciPlusDatabaseVersion, ref SynchronizationSettings synchronizationSettings)
    {
      // retrieve login keys for all databases
      APCIPlusPasswordResponse response = wrapper.GetAPCIPlusPassword(databaseType, apciPlusDatabaseVersion, synchronizationSettings);

      if (response == null)
        throw new NullReferenceException("Null response from WelvolioCentral during retrieving APCIPlusPassword (method: GetAPCIPlusPassword)");

      if (response.APCIDatabases == null)
        throw new NullReferenceException("Null APCIDatabases property in APCIPlusPasswordResponse (method: GetAPCIPlusPassword)");

      if (synchronizationSettings.APCIDatabases == null)
        synchronizationSettings.APCIDatabases = new System.Collections.Generic.List<APCIDatabase>();
      
      foreach (APCIDatabase apciDatabase in response.APCIDatabases)
      {
        APCIDatabase foundAPCIDatabase = synchronizationSettings.APCIDatabases.Find(item => item.DatabaseType == apciDatabase.DatabaseType);
        if (foundAPCIDatabase == null)
        {
          synchronizationSettings.APCIDatabases.Add(new APCIDatabase
            {
              DatabaseType = apciDatabase.DatabaseType, 
              APCIPlusPassword = apciDatabase.APCIPlusPassword,
            });
        }
        else
          foundAPCIDatabase.APCIPlusPassword = apciDatabase.APCIPlusPassword;
      }
    }

    public BLStatusCode ValidateClientOnline(string clientID, string userID, string version, Cookie cookie)
    {
      // The client ID must be exactly six digits: 012345 passes, while 12345 or 12345a fail; a
      // null ID makes Regex.IsMatch throw ArgumentNullException.
      if (!Regex.IsMatch(clientID, @"^\d{6}$"))
      {
        throw new ArgumentException("Invalid ClientId: "+clientID, "clientID");
      }

      if (string.IsNullOrEmpty(userID))
      {
        throw new ArgumentException("Invalid UserID", "userID");
      }

      // The user ID is upper-cased with the invariant culture before sending, so mixed-case input
      // reaches the service in one form.
      userID = userID.ToUpperInvariant();

      AuthorizationResponse response;
      try
      {
        response = wrapper.Synchronize(clientID, userID, version, true, cookie);
      }
      catch (SoapException ex)
      {
        // SOAP faults are rethrown as WebException with the original as inner exception; other
        // exceptions pass through unchanged.
        throw new WebException(ex.Message, ex);
      }
      return response.Status.ConvertEnumToEnum<StatusCode, BLStatusCode>();
    }
  }
}
