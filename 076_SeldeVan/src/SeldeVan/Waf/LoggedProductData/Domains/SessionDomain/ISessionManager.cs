/*
 * Gets, saves and removes the LPDSession; per chassis series and number, records automatic-session
 * close times and checks automatic-readout readiness.
 */
using System;

namespace SeldeVan.Waf.LoggedProductData.Domains.SessionDomain
{
    public interface ISessionManager
    {
        LPDSession GetSession();
        void SaveSession(LPDSession session);
        void RemoveSession();
        void SetAutomaticSessionClosed(String chassisSerie, String chassisNumber, DateTime dateTime);
        bool ReadyForAutomaticReadout(String chassisSerie, String chassisNumber);

    }
}
