using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.Login.Ui.Domains.UserDomain
{
    public interface IUserManager
    {
        string ClientId { get; }

        string PartnerId { get; }

        int GetSynchronizationInterval();

        int GetFirstSynchronizationWarning();

        int GetSecondSynchronizationWarning();

        bool GetAntivirusCheckStatus();

        DateTime GetSynchronizationDate();

        string GetUserId(string requestEmail);

        List<ValidVersionSettings> GetValidVersions();

        ApplicationVersion GetCurrentVersion();

        void ClearDatabase();
    }
}
