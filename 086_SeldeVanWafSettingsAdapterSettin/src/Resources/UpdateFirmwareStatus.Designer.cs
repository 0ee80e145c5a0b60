namespace SeldeVan.Waf.Settings.AdapterSettings.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the texts of the firmware
    ///   update steps ("msg" + step name) and of its end.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UpdateFirmwareStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal UpdateFirmwareStatus() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Settings.AdapterSettings.Resources.UpdateFirmwareStatus", typeof(UpdateFirmwareStatus).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware update.
        /// </summary>
        public static string msgFirmwareUpdated_Hdr {
            get {
                return ResourceManager.GetString("msgFirmwareUpdated_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The communication unit firmware has been updated.
        /// </summary>
        public static string msgFirmwareUpdated {
            get {
                return ResourceManager.GetString("msgFirmwareUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating.
        /// </summary>
        public static string msgUnknown {
            get {
                return ResourceManager.GetString("msgUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing the flash memory.
        /// </summary>
        public static string msgPrepareFlashMemory {
            get {
                return ResourceManager.GetString("msgPrepareFlashMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transferring the software.
        /// </summary>
        public static string msgTransferSoftware {
            get {
                return ResourceManager.GetString("msgTransferSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing the flash memory.
        /// </summary>
        public static string msgWriteFlashMemory {
            get {
                return ResourceManager.GetString("msgWriteFlashMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software updated.
        /// </summary>
        public static string msgSoftwareUpdated {
            get {
                return ResourceManager.GetString("msgSoftwareUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication unit updated.
        /// </summary>
        public static string msgUnitUpdated {
            get {
                return ResourceManager.GetString("msgUnitUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The firmware update failed.
        /// </summary>
        public static string msgError {
            get {
                return ResourceManager.GetString("msgError", resourceCulture);
            }
        }
    }
}
