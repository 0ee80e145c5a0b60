/*
 * Keeps the automatic readout session in a file beside the LAT temp file, and the dates the
 * automatic readout of each chassis was closed (one automatic readout per chassis and day).
 */
using System;
using System.Collections.Generic;
using System.IO;
using SeldeVan.Waf.LoggedProductData.Common.SerializationUtility;

namespace SeldeVan.Waf.LoggedProductData.Domains.SessionDomain
{
    public class SessionManager : ISessionManager
    {
        private readonly string sessionFilePath;
        private readonly string closedSessionsFilePath;

        public SessionManager()
            : this(SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString("$CommonApplicationData") + @"\" + Properties.Settings.Default.RelativeContentPath)
        {
        }

        public SessionManager(string folder)
        {
            Directory.CreateDirectory(folder);
            sessionFilePath = Path.Combine(folder, "LPDSession.xml");
            closedSessionsFilePath = Path.Combine(folder, "LPDClosedSessions.xml");
        }

        public LPDSession GetSession()
        {
            return File.Exists(sessionFilePath) ? SerializerManager<LPDSession>.GetObject(sessionFilePath) : null;
        }

        public void SaveSession(LPDSession session)
        {
            SerializerManager<LPDSession>.SaveObject(session, sessionFilePath);
        }

        public void RemoveSession()
        {
            if (File.Exists(sessionFilePath))
            {
                SerializerManager<LPDSession>.RemoveFile(sessionFilePath);
            }
        }

        public void SetAutomaticSessionClosed(String chassisSerie, String chassisNumber, DateTime dateTime)
        {
            var closed = GetClosedSessions();
            closed[Key(chassisSerie, chassisNumber)] = dateTime;
            SerializerManager<Dictionary<string, DateTime>>.SaveObject(closed, closedSessionsFilePath);
        }

        public bool ReadyForAutomaticReadout(String chassisSerie, String chassisNumber)
        {
            DateTime closedAt;
            return !GetClosedSessions().TryGetValue(Key(chassisSerie, chassisNumber), out closedAt) || closedAt.Date != DateTime.Now.Date;
        }

        private Dictionary<string, DateTime> GetClosedSessions()
        {
            return (File.Exists(closedSessionsFilePath) ? SerializerManager<Dictionary<string, DateTime>>.GetObject(closedSessionsFilePath) : null)
                ?? new Dictionary<string, DateTime>();
        }

        private static string Key(string chassisSerie, string chassisNumber)
        {
            return (chassisSerie ?? string.Empty).Trim().ToUpperInvariant() + (chassisNumber ?? string.Empty).Trim().ToUpperInvariant();
        }
    }
}
