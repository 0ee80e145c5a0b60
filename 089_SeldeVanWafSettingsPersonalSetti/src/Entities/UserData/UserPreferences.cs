namespace SeldeVan.Waf.Settings.PersonalSettings.Entities.UserData
{
    using System;
    using System.Linq;
    using SybeNia.Common.Entities;
    using SeldeVan.Waf.Settings.PersonalSettings.Domains;

    /// <summary>
    /// Class representing users preferences.
    /// </summary>
    public class UserPreferences
    {
        /// <summary>
        /// Gets the user id.
        /// </summary>
        public string UserId { get; protected set; }

        /// <summary>
        /// Gets the user primary language.
        /// </summary>
        public Language PrimaryLanguage { get; protected set; }

        /// <summary>
        /// Gets the user secondary language.
        /// </summary>
        public Language SecondaryLanguage { get; protected set; }

        /// <summary>
        /// Gets the user unit system.
        /// </summary>
        public UnitSystem UnitSystem { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPreferences" /> class.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="primaryLanguage">The user primary language.</param>
        /// <param name="secondaryLanguage">The user secondary language. It can be null.</param>
        /// <param name="unitSystem">The user unit system.</param>
        /// <exception cref="System.ArgumentNullException">
        /// userId is null
        /// or
        /// primaryLanguage is null
        /// or
        /// unitSystem is null.
        /// </exception>
        public UserPreferences(string userId, Language primaryLanguage, Language secondaryLanguage, UnitSystem unitSystem)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            if (primaryLanguage == null)
            {
                throw new ArgumentNullException("primaryLanguage");
            }

            if (unitSystem == null)
            {
                throw new ArgumentNullException("unitSystem");
            }

            this.UserId = userId;
            this.PrimaryLanguage = primaryLanguage;
            this.SecondaryLanguage = secondaryLanguage;
            this.UnitSystem = unitSystem;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="UserPreferences" /> class using the specified user profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <returns>The new instance of <see cref="UserPreferences" />.</returns>
        public static UserPreferences Create(UserProfile profile)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }

            string userId = profile.UserID;
            Language primaryLanguage = UserDataManager.Instance.GetLanguage(profile.PreferredLanguageCode) ?? UserDataManager.Instance.Languages.ToList()[0];
            Language secondaryLanguage = UserDataManager.Instance.GetLanguage(profile.PreferredLanguageCode2);
            UnitSystem unitSystem = UserDataManager.Instance.GetUnitSystem(profile.UnitSystem);

            return new UserPreferences(userId, primaryLanguage, secondaryLanguage, unitSystem);
        }

        /// <summary>
        /// Converts to user profile.
        /// </summary>
        /// <returns>The user profile.</returns>
        public UserProfile ToUserProfile()
        {
            UserProfile profile = new UserProfile
            {
                UserID = UserId,
                PreferredLanguageCode = PrimaryLanguage.Code,
                PreferredLanguageCode2 = SecondaryLanguage != null ? SecondaryLanguage.Code : null,
                UnitSystem = UnitSystem.Code
            };

            return profile;
        }
    }
}
