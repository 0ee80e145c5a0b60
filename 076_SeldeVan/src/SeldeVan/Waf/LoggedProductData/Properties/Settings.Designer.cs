// Settings of the logged product data service (application scope: the host's app.config section
// applicationSettings/SeldeVan.Waf.LoggedProductData.Properties.Settings overrides the defaults).
namespace SeldeVan.Waf.LoggedProductData.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>Service id sent to the product service and in the SOAP service context.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LoggedProductData.Service")]
        public string ServiceId
        {
            get
            {
                return ((string)(this["ServiceId"]));
            }
        }

        /// <summary>Application name written as the LAT report's client application.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LoggedProductData")]
        public string SenderId
        {
            get
            {
                return ((string)(this["SenderId"]));
            }
        }

        /// <summary>Folder under the common application data folder of Tech Tool holding the filter XML files and the LAT temp file.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LoggedProductData")]
        public string RelativeContentPath
        {
            get
            {
                return ((string)(this["RelativeContentPath"]));
            }
        }

        /// <summary>Folder under RelativeContentPath where exported LAT reports are written.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LPDReadouts")]
        public string LPDReadoutFolderName
        {
            get
            {
                return ((string)(this["LPDReadoutFolderName"]));
            }
        }

        /// <summary>GMF header message version of the LAT report (schema loggedproductinfo 1_4).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1.4")]
        public string MessageVersion
        {
            get
            {
                return ((string)(this["MessageVersion"]));
            }
        }

        /// <summary>Unity configuration file beside the assembly.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SeldeVan.Waf.LoggedProductData.unity.config")]
        public string UnityConfigSource
        {
            get
            {
                return ((string)(this["UnityConfigSource"]));
            }
        }

        /// <summary>Create the service proxies through the policy injection block.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public bool UsePolicyInjection
        {
            get
            {
                return ((bool)(this["UsePolicyInjection"]));
            }
        }

        /// <summary>Name of the basicHttp binding configuration in the app.config.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"BasicHttpBindingConfiguration")]
        public string BasicHttpBindingConfiguration
        {
            get
            {
                return ((string)(this["BasicHttpBindingConfiguration"]));
            }
        }

        /// <summary>Name of the net.pipe binding configuration in the app.config.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"NetNamedPipeBindingConfiguration")]
        public string NetNamedPipeBindingConfiguration
        {
            get
            {
                return ((string)(this["NetNamedPipeBindingConfiguration"]));
            }
        }

        /// <summary>Send timeout in minutes of the product service proxy.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"10")]
        public string SendTimeoutMinutes
        {
            get
            {
                return ((string)(this["SendTimeoutMinutes"]));
            }
        }

        /// <summary>Milliseconds waited after a filter readout completed before the result is read.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1000")]
        public int DelayAfterReadout
        {
            get
            {
                return ((int)(this["DelayAfterReadout"]));
            }
        }

        /// <summary>Seconds between two movement/engine checks during a readout.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"10")]
        public string SecondsBetweenMovementCheck
        {
            get
            {
                return ((string)(this["SecondsBetweenMovementCheck"]));
            }
        }

        /// <summary>Prefix the product service puts before a TEA2 PID code.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"PID")]
        public string PIDPrefix
        {
            get
            {
                return ((string)(this["PIDPrefix"]));
            }
        }

        /// <summary>Parameter group type of the exclude filters.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"LPD")]
        public string FilterGroupType
        {
            get
            {
                return ((string)(this["FilterGroupType"]));
            }
        }

        /// <summary>TEA2 total engine hours, MID:PID.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"128:247")]
        public string TotalEngineHoursV1
        {
            get
            {
                return ((string)(this["TotalEngineHoursV1"]));
            }
        }

        /// <summary>TEA2 total vehicle distance, MID:PID.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"128:245")]
        public string TotalProductDistanceV1
        {
            get
            {
                return ((string)(this["TotalProductDistanceV1"]));
            }
        }

        /// <summary>TEA2 total fuel used, MID:PID.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"128:250")]
        public string TotalFuelUsedV1
        {
            get
            {
                return ((string)(this["TotalFuelUsedV1"]));
            }
        }

        /// <summary>TEA2+ total fuel used parameter code.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"TOTALFUELUSED")]
        public string TotalFuelUsedV2
        {
            get
            {
                return ((string)(this["TotalFuelUsedV2"]));
            }
        }

        /// <summary>TEA2 engine speed, MID:PID.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"128:190")]
        public string EngineSpeedV1
        {
            get
            {
                return ((string)(this["EngineSpeedV1"]));
            }
        }

        /// <summary>TEA2 road speed, MID:PID.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"128:84")]
        public string ProductMovementV1
        {
            get
            {
                return ((string)(this["ProductMovementV1"]));
            }
        }

        /// <summary>TEA2+ vehicle speed parameter code.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"VSPD")]
        public string ProductMovementV2
        {
            get
            {
                return ((string)(this["ProductMovementV2"]));
            }
        }

        /// <summary>TEA2+ vehicle mode parameter code.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"VEHICLEMODE")]
        public string VehicleModeV2
        {
            get
            {
                return ((string)(this["VehicleModeV2"]));
            }
        }

        /// <summary>"NetTcp" moves the services this part asks for over named pipes to netTcp on 127.0.0.1 (runs without named pipes: Mono).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding
        {
            get
            {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }
    }
}
