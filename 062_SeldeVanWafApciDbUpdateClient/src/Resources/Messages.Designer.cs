namespace SeldeVan.Waf.ApciDbUpdate.Client.Resources {
    /// <summary>
    ///   Klass för att läsa lokaliserade strängar med flera.
    /// </summary>
    // Denna klass genererades av StronglyTypedResourceBuilder
    // med hjälp av verktyget ResGen eller Visual Studio.
    // För att lägga till eller ta bort ett medlem ska du redigera .ResX-filen
    // och köra ResGen igen med alternativet /str eller återskapa VS-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Returnerar den cachelagrade ResourceManager-instansen som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.ApciDbUpdate.Client.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter CurrentUICulture-egenskapen för den aktuella
        ///   trådens CurrentUICulture-egenskapen.
        /// </summary>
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
        ///   Letar upp en lokaliserad sträng som liknar Close.
        /// </summary>
        public static string fcnClose {
            get {
                return ResourceManager.GetString("fcnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Database in central computer is not in a APCI_PLUS supported version.
        ///
        ///Please upgrade the APCI_PLUS database in the central computer or look for VCADS-update.Click close to abort the update process..
        /// </summary>
        public static string msgApciUnsupportedDbText {
            get {
                return ResourceManager.GetString("msgApciUnsupportedDbText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Update failed due to communication failure with central computer.
        ///
        ///Please verify if central computer is has correct configuration.Click Close to close the update process..
        /// </summary>
        public static string msgCommunicationErrorText {
            get {
                return ResourceManager.GetString("msgCommunicationErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Your APCI and APCI_PLUS databases are already up-to-date..
        /// </summary>
        public static string msgDatabaseAlreadyUpToDateText {
            get {
                return ResourceManager.GetString("msgDatabaseAlreadyUpToDateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Database was not updated completely! It is recommended to apply latest updates manually..
        /// </summary>
        public static string msgDatabasePartiallyUpdated {
            get {
                return ResourceManager.GetString("msgDatabasePartiallyUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar  Unable to perform update because of data error. Please verify if central computer is correctly configured.Click Close and try again..
        /// </summary>
        public static string msgDataErrorText {
            get {
                return ResourceManager.GetString("msgDataErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Update has failed.
        ///
        ///Check if central computer is correctly configured.Click close and try again..
        /// </summary>
        public static string msgDefaultErrorText {
            get {
                return ResourceManager.GetString("msgDefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Downloading updates....
        /// </summary>
        public static string msgProgressDownloadingUpdates {
            get {
                return ResourceManager.GetString("msgProgressDownloadingUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Installing updates, please wait....
        /// </summary>
        public static string msgProgressInstallingUpdates {
            get {
                return ResourceManager.GetString("msgProgressInstallingUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Requesting updates....
        /// </summary>
        public static string msgProgressRequestingUpdates {
            get {
                return ResourceManager.GetString("msgProgressRequestingUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar All updates have been installed, the PDU will now be restarted..
        /// </summary>
        public static string msgProgressUpdatesApplied {
            get {
                return ResourceManager.GetString("msgProgressUpdatesApplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Reason: Unsupported caller version.
        ///
        ///Please upgrade essential tool version and try again..
        /// </summary>
        public static string msgUnsupportedCallerVersionText {
            get {
                return ResourceManager.GetString("msgUnsupportedCallerVersionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Update failed!.
        /// </summary>
        public static string msgUpdateFailedText {
            get {
                return ResourceManager.GetString("msgUpdateFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Databases are upgraded..
        /// </summary>
        public static string msgUpdateSuccessText {
            get {
                return ResourceManager.GetString("msgUpdateSuccessText", resourceCulture);
            }
        }
    }
}
