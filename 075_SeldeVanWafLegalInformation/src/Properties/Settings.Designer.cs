//------------------------------------------------------------------------------
// Settings of the legal information plug-in: where the contract files lie
// (%ProgramData%\Tech Tool\<InformationFolder>\<LegalInformationFolder>\<ContractFolder>\<contract code>\<Normal|Developer>_<language>.*),
// the EULA's contract code (its folder) and version, how many version levels make a new release that must be accepted
// again, the user authorization action that gives the NA warning, and the contracts each user accepted (user-scoped,
// saved in the user's settings file; binary, since the contract classes are [Serializable] with read-only members).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.LegalInformation.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::SeldeVan.Waf.LegalInformation.Domains.User.UserContractList Contracts {
            get {
                return ((global::SeldeVan.Waf.LegalInformation.Domains.User.UserContractList)(this["Contracts"]));
            }
            set {
                this["Contracts"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TechTool")]
        public string EulaFolder {
            get {
                return ((string)(this["EulaFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string EulaVersion {
            get {
                return ((string)(this["EulaVersion"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int VersionLevel {
            get {
                return ((int)(this["VersionLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string DefaultLanguage {
            get {
                return ((string)(this["DefaultLanguage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Information")]
        public string InformationFolder {
            get {
                return ((string)(this["InformationFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LegalInformation")]
        public string LegalInformationFolder {
            get {
                return ((string)(this["LegalInformationFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Contracts")]
        public string ContractFolder {
            get {
                return ((string)(this["ContractFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Developer")]
        public string Developer {
            get {
                return ((string)(this["Developer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public string Normal {
            get {
                return ((string)(this["Normal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NA_WARNING")]
        public string Warnings_NA_Action {
            get {
                return ((string)(this["Warnings_NA_Action"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string BasicHttpBindingConfiguration {
            get {
                return ((string)(this["BasicHttpBindingConfiguration"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int NumberOfItemsTableSrollbarVisibile {
            get {
                return ((int)(this["NumberOfItemsTableSrollbarVisibile"]));
            }
        }
    }
}
