/*
 * Reads per-partner settings and user data from several web services for the login UI. Each
 * service call gets a fresh wrapper from the factory and closes it in a finally block. Setting
 * reads go through GetPartnerSettingValue, which fetches the partner settings list and matches ids
 * exactly. Most public getters trace failures and return a fallback instead of throwing. GetUserId
 * is the exception and lets service errors propagate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel.Security;

using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;

using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.Utility.VersionProvider;

namespace SeldeVan.Waf.Login.Ui.Domains.UserDomain
{
    public class UserManager : IUserManager
    {
        /// <summary>
        /// These are fallbacks returned when the matching partner setting is missing or unparsable,
        /// or when the service call fails. -1 is the interval fallback.
        /// </summary>
        public const int DefaultFirstWarning = 21;
        public const int DefaultSecondWarning = 7;
        public const int DefaultSyncInterval = -1;
        private const string TechToolVersionSetting = "Tech Tool Core"; 

        private readonly IServiceFactory serviceFactory;
        private readonly IVersionProvider versionProvider;
        /// <summary>
        /// A null versionProvider is replaced by the factory default, so callers may leave it out.
        /// A null serviceFactory throws at once.
        /// </summary>
        public UserManager(IServiceFactory serviceFactory, IVersionProvider versionProvider = null)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            this.serviceFactory = serviceFactory;

            this.versionProvider = versionProvider ?? VersionProviderFactory.GetVersionProvider();
        }

        /// <summary>
        /// Each read calls the client service again. A failure gives an empty string here, whereas
        /// PartnerId gives null.
        /// </summary>
        public string ClientId { get { return GetClientId(); } }

        public string PartnerId { get { return GetPartnerId(); } }
        
        public int GetSynchronizationInterval()
        {
            try
            {
                // Unlike the warnings, this value gets no slash translation: "3/21" fails to parse
                // and -1 is returned.
                string interval = GetPartnerSettingValue("SYNC_INTERVAL");

                int intervalInt;
                if (int.TryParse(interval, out intervalInt))
                {
                    Tracer.TraceInformation("Welvolio SynchronizationInterval={0}", intervalInt);
                    return intervalInt;
                }

                Tracer.TraceError("Welvolio returned invalid synchronization interval: \"{0}\" using default \"{1}\" instead.", interval, DefaultSyncInterval);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }
            
            return DefaultSyncInterval;
        }
        
        public int GetFirstSynchronizationWarning()
        {
            Tracer.TraceVerboseEntered();

            int retVal = DefaultFirstWarning;

            try
            {
                string warning = GetPartnerSettingValue("SYNC_FIRST_WARNING");

                // Keeps only the text after the last slash, so "3/21" becomes "21". Plain numbers
                // pass through unchanged.
                warning = TranslateWelvolioValue(warning);                

                int warningInt;
                if (int.TryParse(warning, out warningInt))
                {
                    Tracer.TraceInformation("Welvolio SynchronizationFirstWarning={0}", warningInt);
                    retVal = warningInt;
                }
                else
                {
                    Tracer.TraceError("Welvolio returned invalid value for first sync warning: \"{0}\" using default \"{1}\" instead.", warning, DefaultFirstWarning);
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }
            Tracer.TraceVerboseLeaving(retVal);
            return retVal;
        }

        public int GetSecondSynchronizationWarning()
        {
            Tracer.TraceVerboseEntered();

            int retVal = DefaultSecondWarning;

            try
            {
                string warning = GetPartnerSettingValue("SYNC_SECOND_WARNING");

                warning = TranslateWelvolioValue(warning);                

                int warningInt;
                if (int.TryParse(warning, out warningInt))
                {
                    Tracer.TraceInformation("Welvolio SynchronizationSecondWarning={0}", warningInt);
                    retVal = warningInt;
                }
                else
                {
                    Tracer.TraceError("Welvolio returned invalid value for second sync warning: \"{0}\" using default \"{1}\" instead.", warning, DefaultSecondWarning);
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }
            Tracer.TraceVerboseLeaving(retVal);
            return retVal;
        }

        private string TranslateWelvolioValue(string value)
        {
            try
            {
                // A null value throws inside Contains, and the catch returns it unchanged;
                // TryParse then fails and the caller uses its default. A trailing slash, as in
                // "5/", leaves an empty string with the same outcome.
                if (value.Contains("/"))
                {
                    int pos = value.LastIndexOf("/") + 1;
                    value = value.Substring(pos, value.Length - pos);
                }

                return value;
            }            
            catch
            {
                return value;
            }
        }

        public bool GetAntivirusCheckStatus()
        {
            Tracer.TraceVerboseEntered();

            bool result = false;

            try
            {
                string runCheckValue = GetPartnerSettingValue("ANTI_VIRUS_CHECK");

                // Only the text TRUE, in any letter case, turns the check on. A missing setting,
                // any other text, or a failed call leaves false.
                result = !string.IsNullOrEmpty(runCheckValue) &&
                       runCheckValue.Equals("TRUE", StringComparison.InvariantCultureIgnoreCase);

                Tracer.TraceInformation("Welvolio AntivirusCheckEnabled={0}", result);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }

            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        public DateTime GetSynchronizationDate()
        {
            Tracer.TraceVerboseEntered();

            // Callers get DateTime.MinValue when the service call fails.
            DateTime result = DateTime.MinValue;
            var service = this.serviceFactory.GetUserAuthorizationService();
            try
            {
                result = service.Proxy.GetSynchronizationDate();
                Tracer.TraceVerbose("Welvolio SynchronizationDate={0}", result);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }
            finally
            {
                service.Close();
            }

            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        public string GetUserId(string requestEmail)
        {
            Tracer.TraceVerboseEntered(requestEmail);
            var serviceWrapper = this.serviceFactory.GetUserDataService();
            // There is no catch here: a failing call reaches the caller once the finally block has
            // closed the wrapper.
            try
            {
                var service = serviceWrapper.Proxy;

                var userIdRequest = new BLUserIdRequest { UserEmail = requestEmail };
                var idResponse = service.GetUserId(userIdRequest);

                // When the user data service returns an empty id, the email mapping resolved from
                // the container is used instead.
                string userId = string.IsNullOrEmpty(idResponse.UserID) ? EmailToWSSUserId.GetUserIdFromEmail(requestEmail) : idResponse.UserID;

                Tracer.TraceVerbose("Email {0} mapped to WSSUserId {1}", requestEmail, userId);
                Tracer.TraceVerboseLeaving(userId);
                return userId;
            }
            finally
            {
                serviceWrapper.Close();
            }
        }

        public List<ValidVersionSettings> GetValidVersions()
        {
            Tracer.TraceVerboseEntered();

            var validVersions = new List<ValidVersionSettings>();

            // Slots 1 to 3 are checked in order, and a slot without a SHUTDOWN_VER value is
            // skipped. The list therefore holds zero to three entries in slot order, and each slot
            // fetches the partner settings once more.
            var setting1 = GetValidVersionSettings(1);
            if (setting1 != null)
            {
                validVersions.Add(setting1);
            }

            var setting2 = GetValidVersionSettings(2);
            if (setting2 != null)
            {
                validVersions.Add(setting2);
            }

            var setting3 = GetValidVersionSettings(3);
            if (setting3 != null)
            {
                validVersions.Add(setting3);
            }

            Tracer.TraceVerboseLeaving();
            return validVersions;
        }

        public ApplicationVersion GetCurrentVersion()
        {
            Tracer.TraceVerboseEntered();
            // The provider's text is parsed into major and minor parts. A null from the provider
            // throws inside ApplicationVersion.
            return new ApplicationVersion(versionProvider.GetTechToolVersion());
        }

        public void ClearDatabase()
        {
            Tracer.TraceVerboseEntered();

            var serviceWrapper = this.serviceFactory.GetUserAuthorizationService();
            try
            {
                var voidRequest = new VoidRequest();
                // Failures are traced and swallowed, so a caller cannot tell whether the clear
                // took place.
                serviceWrapper.Proxy.ClearDatabase(voidRequest);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }
            finally
            {
                serviceWrapper.Close();
            }

            Tracer.TraceVerboseLeaving();
        }

        private string GetClientId()
        {
            var serviceWrapper = this.serviceFactory.GetClientService();
            try
            {
                var clientInfoRequest = new ClientInfoRequest();
                var client = serviceWrapper.Proxy.GetClient(clientInfoRequest);
                return client.Id;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return string.Empty;
            }
            finally
            {
                serviceWrapper.Close();
            }
        }

        private string GetPartnerId()
        {
            try
            {
                // GetPartnerProfile has no catch of its own. Service errors and a null profile
                // both end up here and give null.
                var profile = GetPartnerProfile();

                return profile.PartnerId;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return null;
            }
        }

        private PartnerProfile GetPartnerProfile()
        {
            var serviceWrapper = this.serviceFactory.GetPartnerDataService();
            try
            {
                var request = new PartnerRequest();

                var profile = serviceWrapper.Proxy.GetPartnerProfile(request);

                return profile;
            }
            finally
            {
                serviceWrapper.Close();
            }
        }

        /// <summary>
        /// Returns the whole settings list. Exceptions reach the caller after the wrapper is
        /// closed.
        /// </summary>
        private PartnerSettings GetPartnerSettings()
        {
            var serviceWrapper = this.serviceFactory.GetPartnerDataService();
            try
            {
                var request = new PartnerRequest();
                var partnerSettings = serviceWrapper.Proxy.GetPartnerSettings(request);
                return partnerSettings;
            }
            finally
            {
                serviceWrapper.Close();
            }
        }

        /// <summary>
        /// Passing in a list that was already fetched saves a service round trip; without one,
        /// every lookup fetches the full settings. Ids are compared case-sensitively, the first
        /// match wins, and an unknown id gives null.
        /// </summary>
        private string GetPartnerSettingValue(string id, PartnerSettings allPartnerSettings = null)
        {
            if (allPartnerSettings is null)
            {
                allPartnerSettings = GetPartnerSettings();
            }

            foreach (PartnerSetting target in allPartnerSettings)
            {
                if (target.ID.Equals(id))
                {
                    return target.Value;
                }
            }

            return null;
        }

        private ValidVersionSettings GetValidVersionSettings(int settingNumber)
        {            
            // Fetched once here and shared by the four lookups for this slot.
            var allPartnerSettings = GetPartnerSettings();

            var validVers = GetAndLogPartnerSettingValueString($"SHUTDOWN_VER_{settingNumber}", allPartnerSettings);
            // A missing or blank version means the slot is unused, so its day and date settings
            // are never read.
            if (string.IsNullOrEmpty(validVers))
            {
                return null;
            }

            var informMessageDay = GetAndLogPartnerSettingValueInt($"DAYS_PRIOR_TO_SHUTDOWN_INFO_MESSAGE_VER_{settingNumber}", allPartnerSettings);
            var warningMessageDay = GetAndLogPartnerSettingValueInt($"DAYS_PRIOR_TO_SHUTDOWN_WARNING_MESSAGE_VER_{settingNumber}", allPartnerSettings);
            var shutdownDate = GetAndLogPartnerSettingValueDateTime($"SHUTDOWN_DATE_VER_{settingNumber}", allPartnerSettings);

            return new ValidVersionSettings()
            {
                Version = new ApplicationVersion(validVers),
                DaysPriorToShutdownInfoMessage = informMessageDay,
                DaysPriorToShutdownWarningMessage = warningMessageDay,
                ShutdownDate = shutdownDate
            };
        }

        private string GetAndLogPartnerSettingValueString(string partnerSettingValue, PartnerSettings allPartnerSettings)
        {
            var validApcVers = GetPartnerSettingValue(partnerSettingValue, allPartnerSettings);
            if (!string.IsNullOrWhiteSpace(validApcVers))
            {
                Tracer.TraceInformation("Welvolio {0}={1}", partnerSettingValue, validApcVers);
            }
            else
            {
                Tracer.TraceError("Welvolio returned invalid {0}: \"{1}\".", partnerSettingValue, validApcVers);
                return null;
            }

            return validApcVers;
        }

        private int GetAndLogPartnerSettingValueInt(string partnerSettingValue, PartnerSettings allPartnerSettings)
        {
            var warningText = GetPartnerSettingValue(partnerSettingValue, allPartnerSettings);
            int warningDays;
            // When parsing fails, TryParse leaves 0. A missing day count therefore becomes 0, and
            // that 0 is what the error trace reports as the default.
            if (int.TryParse(warningText, out warningDays))
            {
                Tracer.TraceInformation("Welvolio {0}={1}", partnerSettingValue, warningDays);
            }
            else
            {
                Tracer.TraceError("Welvolio returned invalid {0}: \"{1}\" using default \"{2}\" instead.", partnerSettingValue, warningText, warningDays);
            }

            return warningDays;
        }

        private DateTime GetAndLogPartnerSettingValueDateTime(string partnerSettingValue, PartnerSettings allPartnerSettings)
        {
            var shutdownDateText = GetPartnerSettingValue(partnerSettingValue, allPartnerSettings);
            DateTime shutdownDate;
            // When parsing fails, the value is DateTime.MinValue, which is both returned and
            // logged as the default.
            if (DateTime.TryParse(shutdownDateText, out shutdownDate))
            {
                Tracer.TraceInformation("Welvolio {0}={1}", partnerSettingValue, shutdownDate.ToString("yyyy-MM-dd"));
            }
            else
            {
                Tracer.TraceError("Welvolio returned invalid {0}: \"{1}\" using default \"{2}\" instead.", partnerSettingValue, shutdownDateText, shutdownDate);
            }

            return shutdownDate;
        }

    }
}
