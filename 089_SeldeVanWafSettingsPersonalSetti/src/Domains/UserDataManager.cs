/*
 * Reads and saves a user's profile and provides the languages and unit systems on offer, all
 * through remote services whose proxies are created on first use from one replaceable factory.
 * Reading a profile, writing a profile and loading partner settings each use a separate service.
 * The language and unit-system lists are loaded together on first use from the partner settings,
 * sorted by name, and kept for the life of the manager. ResetInstance drops the shared manager, so
 * the next access starts with the default factory and nothing loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

using SybeNiaWcfServiceLibrary;

using SeldeVan.Waf.Settings.PersonalSettings.Entities.UserData;
using SeldeVan.Waf.Settings.PersonalSettings.Proxies;
using SeldeVan.Waf.Utility;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using System.ServiceModel;
using SybeNia.Common.Entities;

namespace SeldeVan.Waf.Settings.PersonalSettings.Domains
{
    public class UserDataManager
    {
        #region Private Fields

        private IServiceFactory serviceFactory;
        private IService<IUserDataService> userDataService;
        private IService<IUpdateUserDataService> updateUserDataService;
        private IService<IPartnerDataService> partnerDataService;

        #endregion
        #region Protected Properties

        protected IServiceFactory ServiceFactory
        {
            get
            {
                if (this.serviceFactory == null)
                {
                    this.serviceFactory = new ServiceFactory();
                }

                return this.serviceFactory;
            }

            set
            {
                this.serviceFactory = value;
            }
        }

        /// <summary>
        /// Used only for reading profiles. Each of the three service properties follows the same
        /// pattern: it is built from ServiceFactory on first access and then cached.
        /// </summary>
        protected IService<IUserDataService> UserDataService
        {
            get
            {
                if (this.userDataService == null)
                {
                    this.userDataService = this.ServiceFactory.GetUserDataService();
                }

                return this.userDataService;
            }

            set
            {
                this.userDataService = value;
            }
        }

        /// <summary>
        /// Used only for writing profiles, and kept separate from the read service.
        /// </summary>
        protected IService<IUpdateUserDataService> UpdateUserDataService
        {
            get
            {
                if (this.updateUserDataService == null)
                {
                    this.updateUserDataService = this.ServiceFactory.GetUpdateUserDataService();
                }

                return this.updateUserDataService;
            }

            set
            {
                this.updateUserDataService = value;
            }
        }

        /// <summary>
        /// Used only by InitializeProperties, to fetch the partner settings that hold the language
        /// and unit-system lists.
        /// </summary>
        protected IService<IPartnerDataService> PartnerDataService
        {
            get
            {
                if (this.partnerDataService == null)
                {
                    this.partnerDataService = this.ServiceFactory.GetPartnerDataService();
                }

                return this.partnerDataService;
            }

            set
            {
                this.partnerDataService = value;
            }
        }

        #endregion
        #region Public Properties

        private static UserDataManager instance;
        public static UserDataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserDataManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// A null field triggers InitializeProperties, which fills both lists with one remote call,
        /// so reading UnitSystems afterwards does not call the service again. If loading throws,
        /// the field stays null and the next read tries again.
        /// </summary>
        public IEnumerable<Entities.Language> Languages
        {
            get
            {
                if (this.languages == null)
                {
                    this.InitializeProperties();
                }

                return this.languages;
            }
        }

        public IEnumerable<Entities.UnitSystem> UnitSystems
        {
            get
            {
                if (this.unitSystems == null)
                {
                    this.InitializeProperties();
                }

                return this.unitSystems;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Prevents anyone from creating an instance of this class.
        /// </summary>
        protected UserDataManager()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the service factory used by the UserDataManager.
        /// <para>Note: Calling this method is optional. If this method is not called, the UserDataManager will use SeldeVan.Waf.Settings.PersonalSettings.Proxies.ServiceFactory by default to create instances of the UserData Service, UpdateUserData Service and Partner Data Service.</para>
        /// </summary>
        /// <param name="factory">The new service factory to use.</param>
        public void SetServiceFactory(IServiceFactory factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            this.ServiceFactory = factory;              // Retain service factory for the next time the UserData Service or UpdateUserData Service is needed.

            // Force the UserData Service, UpdateUserData Service, and Partner Data Service to be created with the new service factory.
            this.UserDataService = null;                
            this.UpdateUserDataService = null;
            // The cached language and unit-system lists are not cleared here, so they keep the
            // values loaded through the earlier factory until ResetInstance is called.
            this.PartnerDataService = null;
        }

        /// <summary>
        /// Gets the user preferences for the currently logged in user.
        /// </summary>
        /// <returns>The user preferences for the currently logged in user.</returns>
        public UserPreferences GetUserPreferences()
        {
            // If the security service yields no id, the overload below throws
            // ArgumentNullException for userId.
            return this.GetUserPreferences(SecurityManager.Instance.GetCurrentUserId());
        }

        /// <summary>
        /// Gets the user preferences for the specified user.
        /// </summary>
        /// <param name="userId">The id of the user.</param>
        /// <returns>The user preferences for the specified user.</returns>
        public UserPreferences GetUserPreferences(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            UserProfileRequest request = new UserProfileRequest()
            {
                UserID = userId,
            };

            UserProfile profile = this.UserDataService.Proxy.GetUserProfile(request);
            return UserPreferences.Create(profile);
        }

        /// <summary>
        /// Updates the user profile with the specified preferences.
        /// </summary>
        /// <param name="preferences">The preferences of the user profile to update.</param>
        public void UpdateUserProfile(UserPreferences preferences)
        {
            if (preferences == null)
            {
                throw new ArgumentNullException("preferences");
            }

            // The update request is the converted profile alone, with no separate user id, and it
            // goes to the update service rather than the read service.
            UserProfile profile = preferences.ToUserProfile();

            this.UpdateUserDataService.Proxy.UpdateUserProfile(profile);
        }

        /// <summary>
        /// Gets the language with the specified code.
        /// </summary>
        /// <returns>The language, or null if none has the code.</returns>
        public Entities.Language GetLanguage(string code)
        {
            // Codes are compared ignoring case under the invariant culture, so "EN" matches "en".
            // The first match in name order wins, and null comes back when nothing matches. The
            // first call may trigger the one-time partner settings load.
            return this.Languages.FirstOrDefault(l => l.Code.Equals(code, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Gets the unit system with the specified code.
        /// </summary>
        /// <returns>The unit system with the specified code.</returns>
        public Entities.UnitSystem GetUnitSystem(string code)
        {
            // Unlike GetLanguage, First throws InvalidOperationException when no unit system has
            // the code.
            return this.UnitSystems.First(us => us.Code.Equals(code, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Only the static reference is cleared. Managers that callers already hold keep their
        /// factory and loaded lists, while the next read of Instance builds a new manager that
        /// loads everything again.
        /// </summary>
        public static void ResetInstance()
        {
            UserDataManager.instance = null;
        }

        private void InitializeProperties()
        {
            PartnerRequest request = new PartnerRequest();
            // One remote call supplies both lists; the settings are then scanned twice, once for
            // each ID.
            PartnerSettings response = this.PartnerDataService.Proxy.GetPartnerSettings(request);

            SortedDictionary<string, Entities.Language> sortedLanguages = new SortedDictionary<string, Entities.Language>();
            SortedDictionary<string, Entities.UnitSystem> sortedUnitSystems = new SortedDictionary<string, Entities.UnitSystem>();

            // IDs are matched ignoring case, so an entry with the ID "languages" counts too. Each
            // language is keyed by its Name, so the SortedDictionary orders the languages by name
            // using the default string comparer. A second entry with the same Name makes Add throw
            // ArgumentException, and both lists then stay unloaded.
            response
                .Cast<PartnerSetting>()
                .Where((PartnerSetting ps) => ps.ID.Equals("LANGUAGES", StringComparison.InvariantCultureIgnoreCase))
                .Select((PartnerSetting ps) => new Entities.Language(ps.Value))
                .ToList()
                .ForEach((Entities.Language language) => sortedLanguages.Add(language.Name, language));

            // Follows the same rules as the language scan: the ID is matched ignoring case,
            // entries are keyed and sorted by Name, and a duplicate Name throws before either
            // field is assigned.
            response
                .Cast<PartnerSetting>()
                .Where((PartnerSetting ps) => ps.ID.Equals("UNIT_SYSTEM", StringComparison.InvariantCultureIgnoreCase))
                .Select((PartnerSetting ps) => new Entities.UnitSystem(ps.Value))
                .ToList()
                .ForEach((Entities.UnitSystem unitSystem) => sortedUnitSystems.Add(unitSystem.Name, unitSystem));

            // Both fields are assigned only after both lists are built, so a failure anywhere
            // leaves them both null. Values exposes each dictionary's values, already in name
            // order.
            this.languages = sortedLanguages.Values;
            this.unitSystems = sortedUnitSystems.Values;
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// Filled only by InitializeProperties; null means the lists have not been loaded yet.
        /// </summary>
        private IEnumerable<Entities.Language> languages;
        private IEnumerable<Entities.UnitSystem> unitSystems;
        #endregion
    }
}
