namespace SeldeVan.Teltetec.ProductProfileValidater.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updatefiles.example/TechToolInstallation/Releases/2.5" +
            "/Feeds/ProductProfile/Prod/ProductProfileFeed.xml")]
        public string FeedURL {
            get {
                return ((string)(this["FeedURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ChassisSeriesModels.xml,Companies.xml,CompaniesChassisSeries.xml,CompanyElectricalA" +
            "rchitectures.xml,CompanyModelGroups.xml,CompanyProductsClass.xml,CompanyProductT" +
            "ypes.xml,FreezeFrameMappings.xml,FreezeFrames.xml,ParameterMatches.xml,ProductId" +
            "Filters.xml,ProductProfiles.xml,SalesCodes.xml,Variants.xml,VdaVariants.xml")]
        public string FileList {
            get {
                return ((string)(this["FileList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProductProfile.zip")]
        public string ZipFile {
            get {
                return ((string)(this["ZipFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProductProfileConfigInfo.xml")]
        public string ProductProfileConfigInfo {
            get {
                return ((string)(this["ProductProfileConfigInfo"]));
            }
        }
    }
}
