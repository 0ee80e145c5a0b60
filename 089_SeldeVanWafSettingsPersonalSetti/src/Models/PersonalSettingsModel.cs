/*
 * The personal settings of the signed-in user over 089's managers: the preferred languages and unit system from the
 * user's SybeNia profile, the languages and unit systems the partner offers, and the information applications with
 * the user's choice of their offline version. ApplyChanges saves the preferences and the connectivity choices;
 * Cancel reads them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.PersonalSettings.Domains;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using SeldeVan.Waf.Settings.PersonalSettings.Entities.UserData;

namespace SeldeVan.Waf.Settings.PersonalSettings.Models
{
    public class PersonalSettingsModel : IPersonalSettingsModel
    {
        private UserPreferences preferences;

        public PersonalSettingsModel()
        {
            LanguageCollection = UserDataManager.Instance.Languages.ToList();
            UnitSystemCollection = UserDataManager.Instance.UnitSystems.ToList();
            Load();
        }

        public ICollection<Language> LanguageCollection { get; private set; }

        public ICollection<UnitSystem> UnitSystemCollection { get; private set; }

        public ICollection<IApplication> ApplicationCollection { get; private set; }

        public Language PrimaryLanguage { get; set; }

        public Language SecondaryLanguage { get; set; }

        public UnitSystem UnitSystem { get; set; }

        public bool ApplyChanges()
        {
            try
            {
                UserDataManager.Instance.UpdateUserProfile(new UserPreferences(preferences.UserId, PrimaryLanguage, SecondaryLanguage, UnitSystem));
                InformationLinkManager.Instance.InsertUserConnectivitySettings(preferences.UserId, ApplicationCollection);
                return true;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "The personal settings could not be saved.");
                return false;
            }
        }

        public void Cancel()
        {
            Load();
        }

        private void Load()
        {
            preferences = UserDataManager.Instance.GetUserPreferences();
            PrimaryLanguage = preferences.PrimaryLanguage;
            SecondaryLanguage = preferences.SecondaryLanguage;
            UnitSystem = preferences.UnitSystem;
            ApplicationCollection = ApplicationManager.GetApplications().ToList();
        }
    }
}
