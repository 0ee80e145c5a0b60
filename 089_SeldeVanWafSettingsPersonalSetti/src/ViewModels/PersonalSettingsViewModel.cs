/*
 * The personal settings page's view model: the edited values live in the model; apply and cancel come from
 * SettingsViewModelBase. Changes can be applied once a primary language and a unit system are chosen.
 */
using System.Collections.Generic;
using SeldeVan.Waf.Settings.Common;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using SeldeVan.Waf.Settings.PersonalSettings.Models;

namespace SeldeVan.Waf.Settings.PersonalSettings.ViewModels
{
    public class PersonalSettingsViewModel : SettingsViewModelBase, IPersonalSettingsViewModel
    {
        public PersonalSettingsViewModel()
            : this(new PersonalSettingsModel())
        {
        }

        public PersonalSettingsViewModel(IPersonalSettingsModel model)
            : base(model)
        {
        }

        private IPersonalSettingsModel PersonalSettingsModel
        {
            get { return (IPersonalSettingsModel)Model; }
        }

        public ICollection<Language> LanguageCollection
        {
            get { return PersonalSettingsModel.LanguageCollection; }
        }

        public ICollection<UnitSystem> UnitSystemCollection
        {
            get { return PersonalSettingsModel.UnitSystemCollection; }
        }

        public ICollection<IApplication> ApplicationCollection
        {
            get { return PersonalSettingsModel.ApplicationCollection; }
        }

        public Language PrimaryLanguage
        {
            get { return PersonalSettingsModel.PrimaryLanguage; }
            set
            {
                PersonalSettingsModel.PrimaryLanguage = value;
                RaisePropertyChanged(() => PrimaryLanguage);
            }
        }

        public Language SecondaryLanguage
        {
            get { return PersonalSettingsModel.SecondaryLanguage; }
            set
            {
                PersonalSettingsModel.SecondaryLanguage = value;
                RaisePropertyChanged(() => SecondaryLanguage);
            }
        }

        public UnitSystem UnitSystem
        {
            get { return PersonalSettingsModel.UnitSystem; }
            set
            {
                PersonalSettingsModel.UnitSystem = value;
                RaisePropertyChanged(() => UnitSystem);
            }
        }

        protected override bool CanApplyChanges()
        {
            return PrimaryLanguage != null && UnitSystem != null;
        }
    }
}
