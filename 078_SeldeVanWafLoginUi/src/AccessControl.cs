/*
 * Collects the client's login-time access status and exposes it as read-only properties. The
 * constructor creates the user, partner and product managers and then runs a fixed series of
 * checks: it validates the database login, reads the synchronization interval and date, derives
 * the expiry date, decides whether the local user store is valid (including a forced-sync flag
 * read from an XML file) and decides whether the running version has been shut down. The same XML
 * file is rewritten only by SetForcedWelvolioSyncDone. The antivirus state is not checked during
 * construction. Until a caller invokes CheckAntiVirusStatus, both antivirus flags stay true. Every
 * day comparison uses the stored `today` value, not the live clock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AntivirusCheck;
using SeldeVan.Waf.Login.Ui.Domains.PartnerDomain;
using SeldeVan.Waf.Login.Ui.Domains.ProductDomain;
using SeldeVan.Waf.Login.Ui.Domains.UserDomain;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.Login.Ui.Views;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
using SeldeVan.Waf.Utility.Ui;
using SeldeVan.Waf.Utility.VersionProvider;
using ApplicationVersion = SeldeVan.Waf.Login.Ui.Domains.UserDomain.ApplicationVersion;

namespace SeldeVan.Waf.Login.Ui
{
    internal class AccessControl
    {
        /// <summary>
        /// XML file under the common application data folder. ForcedWelvolioSyncRequired reads it
        /// during validation, and SetForcedWelvolioSyncDone writes it.
        /// </summary>
        private readonly string forceWelvolioSyncFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool", "Waf", "ForceWelvolioSync.xml");
        private IUserManager userManager;
        private IPartnerManager partnerManager;
        private IProductManager productManager;
        private IServiceFactory serviceFactory;
        /// <summary>
        /// Reference date for all expiry and shutdown comparisons. A caller can pass a fixed date
        /// through the constructor, and otherwise it is DateTime.Today, taken once at construction.
        /// </summary>
        private DateTime today;

        /// <summary>
        /// Chains to the full constructor with the default partner authorization and the version
        /// provider from the factory.
        /// </summary>
        public AccessControl(IServiceFactory serviceFactory) : this(serviceFactory, new PartnerAuthorizationWelvolio(), VersionProviderFactory.GetVersionProvider())
        {
            // Nothing
        }

        public AccessControl(IServiceFactory serviceFactory, IPartnerAuthorization partnerAuthorization) : this(serviceFactory, partnerAuthorization, VersionProviderFactory.GetVersionProvider()) 
        {
            // Nothing
        }

        /// <summary>
        /// Checks the three dependencies and sets every status to its default before creating the
        /// managers, because RunStartupValidation needs the managers. It then overwrites only some
        /// statuses; for example, the shutdown flags stay false unless a version matches.
        /// </summary>
        public AccessControl(IServiceFactory serviceFactory, IPartnerAuthorization partnerAuthorization, IVersionProvider versionProvider, DateTime? today = null)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            if (partnerAuthorization == null)
            {
                throw new ArgumentNullException("partnerAuthorization");
            }

            if (versionProvider == null)
            {
                throw new ArgumentNullException("versionProvider");
            }

            this.serviceFactory = serviceFactory;
            this.SynchronizationDate = DateTime.MinValue;
            this.SystemLockEnabled = false;
            this.LocalUserStoreIsValid = true;
            this.FirstTimeLimitExceeded = false;
            this.SecondTimeLimitExceeded = false;
            this.ExpiryDate = DateTime.MinValue;
            this.ShutDownDate = DateTime.MinValue;
            // Both flags start true, so AntivirusIsValid reports true until CheckAntiVirusStatus
            // is called and finds otherwise.
            this.AntivirusIsPresent = true;
            this.AntivirusIsUpdated = true;

            this.userManager = new UserManager(serviceFactory, versionProvider);
            this.partnerManager = new PartnerManager(partnerAuthorization);
            this.productManager = new ProductManager(serviceFactory);
            this.today = today ?? DateTime.Today;

            this.RunStartupValidation();
        }

        public string ClientId
        {
            get { return this.userManager.ClientId; }
        }

        public string PartnerId
        {
            get { return this.userManager.PartnerId; }
        }

        public bool AntivirusIsPresent { get; private set; }

        public bool AntivirusIsUpdated { get; private set; }

        public bool AntivirusIsValid
        {
            get { return AntivirusIsPresent && AntivirusIsUpdated; }
        }

        public bool SystemLockEnabled { get; private set; }

        public bool LocalUserStoreIsValid { get; private set; }

        public bool FirstTimeLimitExceeded { get; private set; }

        public bool SecondTimeLimitExceeded { get; private set; }

        public DateTime ExpiryDate { get; private set; }

        public DateTime SynchronizationDate { get; private set; }

        public ApplicationVersion CurrentVersion { get; private set; }

        public bool CurrentVersionIsValid { get; private set; }

        public bool ShutDownInfoTimeLimitExceeded { get; private set; }

        public bool ShutDownWarningTimeLimitExceeded { get; private set; }

        public DateTime ShutDownDate { get; private set; }

        /// <summary>
        /// Reports true for NT-family systems whose major version is below 6, which covers Windows
        /// XP and earlier.
        /// </summary>
        public bool IsWindowsXp => Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major < 6;

        public string GetUserId(string requestEmail)
        {
            return this.userManager.GetUserId(requestEmail);
        }

        public ILoginPolicy LoginPolicy
        {
            get { return this.partnerManager.GetLoginPolicy(); }
        }

        /// <summary>
        /// Tests if we can connect to the user authorization service host (balder local)
        /// </summary>
        public bool CheckIfServiceHostAvailable()
        {
            // Only EndpointNotFoundException is turned into false. Any other exception from
            // creating the service propagates to the caller.
            try
            {
                this.serviceFactory.GetUserAuthorizationService();
                return true;
            }
            catch (EndpointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Method removes forced baldosync upon upgrade for current version (if it is enabled in file). NOTE! Only method
        /// that saves data in file!!
        /// </summary>
        public void SetForcedWelvolioSyncDone()
        {
            // Sets ForceWelvolioSync to false on every TechTool element that has the attribute,
            // skips elements without it and saves the file. A missing file does nothing, and any
            // exception is traced and swallowed.
            try
            {
                if(!File.Exists(this.forceWelvolioSyncFile))
                {
                    Tracer.TraceInformation("File {0} does not exist.", this.forceWelvolioSyncFile);
                    return;
                }

                var doc = XDocument.Load(this.forceWelvolioSyncFile);
                var versionElements = doc.XPathSelectElements("/TechToolVersions/TechTool").ToList();
                foreach(XElement versionElement in versionElements)
                {
                    var forceWelvolioSync = versionElement.Attribute("ForceWelvolioSync");
                    if(forceWelvolioSync == null)
                    {
                        Tracer.TraceInformation("ForceWelvolioSync attribute does not exist.");
                        continue;
                    }

                    // SetValue(false) writes the text "false", which bool.TryParse in
                    // ForcedWelvolioSyncRequired later reads back as false.
                    forceWelvolioSync.SetValue(false);
                }

                doc.Save(this.forceWelvolioSyncFile);
            }
            catch(Exception ex) 
            {
                Tracer.TraceException(ex);
            }
        }

        private void RunStartupValidation()
        {
            // Begin with validation of Apci plus, localUser store is tested there and will end up invalid if wrong pwd
            this.ValidateApciPlusPassword();
            // SystemLockEnabled and SynchronizationDate must be set before DetermineExpiryDate and
            // ValidateLocalUserStore, because both branch on them.
            int syncInterval = this.userManager.GetSynchronizationInterval();
            // Any negative interval disables the lock. Zero and positive values enable it.
            this.SystemLockEnabled = syncInterval >= 0;
            this.SynchronizationDate = this.userManager.GetSynchronizationDate();
            this.DetermineExpiryDate(syncInterval);
            this.ValidateLocalUserStore();
            this.ValidateShutdownStatus();
        }

        /// <summary>
        /// With the lock on, the expiry date is the synchronization date plus the interval; for
        /// example, a store synchronized on day D with an interval of 30 expires on D+30. With the
        /// lock off, the expiry date is MaxValue. In both cases a store that has never been
        /// synchronized gets MinValue.
        /// </summary>
        private void DetermineExpiryDate(int synchronizationInterval)
        {
            if (this.SystemLockEnabled)
            {
                // Expiry date is set to minValue if never synchronized date not in pas.
                this.ExpiryDate = (this.LocalUserStoreHasNeverBeenSynchronized)
                                      ? DateTime.MinValue
                                      : this.SynchronizationDate.AddDays(synchronizationInterval);
            }
            else
            {
                this.ExpiryDate = (this.LocalUserStoreHasNeverBeenSynchronized) 
                                      ? DateTime.MinValue 
                                      : DateTime.MaxValue; // Expiry date is set to never if syntchronized date is in past
            }
        }

        /// <summary>
        /// DateTime.MinValue serves as the marker for a store that has never been synchronized.
        /// </summary>
        private bool LocalUserStoreHasNeverBeenSynchronized
        {
            get { return this.SynchronizationDate == DateTime.MinValue; }
        }

        private void ValidateLocalUserStore()
        {
            if (SystemLockEnabled)
            {
                ValidateLocalUserStoreWhenSystemLockIsEnabled();
            }
            else
            {
                ValidateLocalUserStoreWhenSystemLockIsDisabled();
            }

            // The forced-sync check runs only while the store is still valid, so it can turn a
            // valid store invalid but never the reverse.
            if(LocalUserStoreIsValid)
            {
                LocalUserStoreIsValid = !ForcedWelvolioSyncRequired();
            }
        }

        /// <summary>
        /// Returns the ForceWelvolioSync value of the TechTool element with the highest Version. A
        /// missing file, no elements, a missing attribute, an unparsable value or any exception all
        /// yield false.
        /// </summary>
        private bool ForcedWelvolioSyncRequired()
        {
            try
            {
                if(!File.Exists(this.forceWelvolioSyncFile))
                {
                    Tracer.TraceInformation("File {0} does not exist.", this.forceWelvolioSyncFile);
                    return false;
                }

                var doc = XDocument.Load(this.forceWelvolioSyncFile);
                var versionElements = doc.XPathSelectElements("/TechToolVersions/TechTool").ToList();
                if(!versionElements.Any())
                {
                    Tracer.TraceInformation("File {0} is empty.", this.forceWelvolioSyncFile);
                    return false;
                }

                // Get the last (latest) version element, assume the file is ordered properly
                var orderedVersionElements = versionElements.OrderBy(e => Version.Parse((string)e.Attribute("Version")));
                var techToolVersion = orderedVersionElements.Last();

                var forceWelvolioSync = techToolVersion.Attribute("ForceWelvolioSync");
                if(forceWelvolioSync == null)
                {
                    Tracer.TraceInformation("ForceWelvolioSync attribute does not exist.");
                    return false;
                }

                bool forceWelvolioSyncValue;
                // TryParse accepts only "true" or "false", in any case; a value such as "1" fails
                // and yields false.
                if(!bool.TryParse(forceWelvolioSync.Value, out forceWelvolioSyncValue))
                {
                    Tracer.TraceInformation("ForceWelvolioSync attribute could not be parsed.");
                    return false;
                }

                return forceWelvolioSyncValue;
            }
            catch(Exception ex)
            {
                Tracer.TraceException(ex);
                return false;
            }
        }

        private void ValidateApciPlusPassword()
        {
            // An invalid database login clears the user database before the synchronization
            // interval and date are read in RunStartupValidation.
            if(!this.productManager.IsDatabaseLoginValid())
            {
                this.userManager.ClearDatabase();
                Tracer.TraceWarning(@"The APCI+ password is not valid. Balder database was cleared up and user will be forced to synchronize.");
            }
        }

        /// <summary>
        /// Sets LocalUserStoreIsValid and the two warning flags from the number of days left.
        /// Example: with expiry at D+30 and today at D+25, 5 days remain. A first limit of 7 sets
        /// FirstTimeLimitExceeded, while a second limit of 3 leaves SecondTimeLimitExceeded false.
        /// </summary>
        private void ValidateLocalUserStoreWhenSystemLockIsEnabled()
        {
            int daysUntilExpiration;
            int firstTimeLimit;
            int secondTimeLimit;
            LocalUserStoreIsValid = true;

            // Both MinValue checks mean the store was never synchronized, which always makes it
            // invalid.
            if (SynchronizationDate == DateTime.MinValue || ExpiryDate == DateTime.MinValue)
            {
                LocalUserStoreIsValid = false;
                return;
            }

            // Both sides are midnight dates, so Days gives whole days and is negative once the
            // expiry date has passed.
            daysUntilExpiration = ExpiryDate.Date.Subtract(today).Days;

            // An expired store is marked invalid, but the warning limits below are still evaluated
            // and will both be exceeded.
            if (daysUntilExpiration < 0)
            {
                // Expired
                LocalUserStoreIsValid = false;
            }

            firstTimeLimit = userManager.GetFirstSynchronizationWarning();

            // A first limit of zero turns this warning off. The second limit below is ignored when
            // it is zero or negative.
            if (daysUntilExpiration <= firstTimeLimit && firstTimeLimit != 0)
            {
                FirstTimeLimitExceeded = true;
            }

            secondTimeLimit = userManager.GetSecondSynchronizationWarning();

            if (secondTimeLimit > 0 && daysUntilExpiration <= secondTimeLimit)
            {
                SecondTimeLimitExceeded = true;
            }
        }

        private void ValidateLocalUserStoreWhenSystemLockIsDisabled()
        {
            // Without the lock, the store is valid exactly when it has been synchronized at least
            // once.
            this.LocalUserStoreIsValid = !this.LocalUserStoreHasNeverBeenSynchronized;
        }

        /// <summary>
        /// CurrentVersionIsValid starts false and is set true only by the paths below. If the
        /// current version is unknown or the valid-version list is empty, the version is accepted.
        /// Otherwise an exact match decides, and the exemption rules apply only when nothing
        /// matches.
        /// </summary>
        private void ValidateShutdownStatus()
        {
            CurrentVersion = userManager.GetCurrentVersion();

            if (CurrentVersion == null)
            {
                // Cant get current version.
                CurrentVersionIsValid = true;
                return;
            }

            List<ValidVersionSettings> validVersions = userManager.GetValidVersions();

            if (validVersions.Count == 0)
            {
                // Cant get any data
                CurrentVersionIsValid = true;
                return;
            }

            // This also returns true when the matched version's shutdown date has passed, and in
            // that case CurrentVersionIsValid stays false.
            if (MatchVersionAndSetShutdownData(validVersions))
            {
                return;
            }

            CheckExemptsFromShutdown(validVersions);
        }

        /// <summary>
        /// Uses the first list entry equal to the current version. Example: shutdown at today+10
        /// with info 14 and warning 7 days prior sets the info flag (today-4 ≤ today) but not the
        /// warning flag (today+3 &gt; today). Returns false when no entry matches.
        /// </summary>
        private bool MatchVersionAndSetShutdownData(List<ValidVersionSettings> validVersions)
        {
            foreach (ValidVersionSettings validVersion in validVersions)
            {
               if (CurrentVersion.Equals(validVersion.Version))
                {
                    ShutDownDate = validVersion.ShutdownDate;

                    // The comparison is strict, so a shutdown date equal to today still counts as
                    // valid.
                    if (ShutDownDate < today)
                    {
                        // Shutdown
                        return true;
                    }

                    if (ShutDownDate.Subtract(TimeSpan.FromDays(validVersion.DaysPriorToShutdownInfoMessage)) <= today)
                    {
                        ShutDownInfoTimeLimitExceeded = true;
                    }

                    if (ShutDownDate.Subtract(TimeSpan.FromDays(validVersion.DaysPriorToShutdownWarningMessage)) <= today)
                    {
                        ShutDownWarningTimeLimitExceeded = true;
                    }

                    CurrentVersionIsValid = true;
                    return true;
                }
            }

            return false;
        }

        private void CheckExemptsFromShutdown(List<ValidVersionSettings> validVersions)
        {
            // Versions with major version 2 and minor version below 5 are accepted without
            // consulting the list.
            if (CurrentVersion.MajorVersion == 2 && CurrentVersion.MinorVersion < 5)
            {
                CurrentVersionIsValid = true;
                return;
            }

            CheckIfCurrentVersionIsLaterThanValidVersions(validVersions);
        }

        /// <summary>
        /// Finds the highest major.minor in the list, ordered by major and then minor, and accepts
        /// the current version only if it is strictly later. Example: for 2.9, 3.1 and 3.4 the
        /// highest is 3.4, so 3.5 or 4.0 is valid and 3.2 stays invalid.
        /// </summary>
        private void CheckIfCurrentVersionIsLaterThanValidVersions(List<ValidVersionSettings> validVersions)
        {
            int availableMajorVersion = 0;
            int availableMinorVersion = 0;
            foreach (ValidVersionSettings validVersion in validVersions)
            {
                if (validVersion.Version.MajorVersion > availableMajorVersion)
                {
                    // A higher major version takes its own minor version, even if that minor is
                    // lower than the one kept so far.
                    availableMajorVersion = validVersion.Version.MajorVersion;
                    availableMinorVersion = validVersion.Version.MinorVersion;
                }
                else if (validVersion.Version.MajorVersion == availableMajorVersion
                         && validVersion.Version.MinorVersion > availableMinorVersion)
                {
                    availableMinorVersion = validVersion.Version.MinorVersion;
                }
            }

            if (CurrentVersion.MajorVersion > availableMajorVersion)
            {
                CurrentVersionIsValid = true;
                return;
            }
            
            if (CurrentVersion.MajorVersion == availableMajorVersion &&
                CurrentVersion.MinorVersion > availableMinorVersion)
            {
                CurrentVersionIsValid = true;
            }
        }

        /// <summary>
        /// Must be called explicitly after construction. When no check is required, both flags keep
        /// their previous values, which default to true.
        /// </summary>
        public void CheckAntiVirusStatus()
        {
            // Declared outside the try so the catch can tell whether the failure happened after
            // the check was known to be required. A failure inside GetAntivirusCheckStatus leaves
            // both flags unchanged.
            bool checkIsRequired = false;
            try
            {
                checkIsRequired = this.userManager.GetAntivirusCheckStatus();
                Tracer.TraceBusinessTask("Checking valid anti-virus is required");
                Tracer.TraceBusinessTask("Valid anti-virus required - {0}", checkIsRequired ? "Yes" : "No");
                if (checkIsRequired)
                {
                    IAntiVirusCheck antiVirusCheck = AntiVirusCheckFactory.Make();

                    Tracer.TraceVerbose("AntiVirusCheck type is {0}", antiVirusCheck.GetType());

                    this.AntivirusIsPresent = antiVirusCheck.CheckAntivirusInstalled();
                    this.AntivirusIsUpdated = antiVirusCheck.CheckAntivirusUpdated();

                    Tracer.TraceInformation("AntivirusIsPresent = {0} | AntivirusIsUpdated = {1} | AntivirusIsValid = {2}", this.AntivirusIsPresent, this.AntivirusIsUpdated, this.AntivirusIsValid);
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                if (checkIsRequired)
                {
                    // A failure during a required check marks the antivirus as both absent and
                    // outdated.
                    this.AntivirusIsPresent = false;
                    this.AntivirusIsUpdated = false;
                }
            }
        }
    }
}
