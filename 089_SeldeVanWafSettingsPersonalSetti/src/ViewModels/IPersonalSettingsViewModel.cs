/*
 * Declares the personal settings view model contract, which repeats the model interface member for
 * member: the available languages, unit systems and applications, plus the selected primary
 * language, secondary language and unit system.
 */
using System.Collections.Generic;
using SeldeVan.Waf.Settings.Common;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;

namespace SeldeVan.Waf.Settings.PersonalSettings.ViewModels
{
    public interface IPersonalSettingsViewModel : ISettingsViewModel
    {
        ICollection<Language> LanguageCollection { get; }
        ICollection<UnitSystem> UnitSystemCollection { get; }
        ICollection<IApplication> ApplicationCollection { get; }

        Language PrimaryLanguage { get; set; }
        Language SecondaryLanguage { get; set; }
        UnitSystem UnitSystem { get; set; }
    }
}
