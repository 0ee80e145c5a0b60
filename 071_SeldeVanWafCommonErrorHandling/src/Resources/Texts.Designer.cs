namespace SeldeVan.Waf.Common.ErrorHandling.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Common.ErrorHandling.Resources.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string hdr_Error {
            get {
                return ResourceManager.GetString("hdr_Error", resourceCulture);
            }
        }
        
        internal static string hdr_General {
            get {
                return ResourceManager.GetString("hdr_General", resourceCulture);
            }
        }
        
        internal static string hdr_General1123 {
            get {
                return ResourceManager.GetString("hdr_General1123", resourceCulture);
            }
        }
        
        internal static string hdr_ParameterProgrammingException {
            get {
                return ResourceManager.GetString("hdr_ParameterProgrammingException", resourceCulture);
            }
        }
        
        internal static string hdr_PI1123 {
            get {
                return ResourceManager.GetString("hdr_PI1123", resourceCulture);
            }
        }
        
        internal static string hdr_PIGeneral {
            get {
                return ResourceManager.GetString("hdr_PIGeneral", resourceCulture);
            }
        }
        
        internal static string hdr_ProductNotConnectedKeyOffException {
            get {
                return ResourceManager.GetString("hdr_ProductNotConnectedKeyOffException", resourceCulture);
            }
        }
        
        internal static string msg_General {
            get {
                return ResourceManager.GetString("msg_General", resourceCulture);
            }
        }
        
        internal static string msg_General1123 {
            get {
                return ResourceManager.GetString("msg_General1123", resourceCulture);
            }
        }
        
        internal static string msg_ParameterProgrammingException {
            get {
                return ResourceManager.GetString("msg_ParameterProgrammingException", resourceCulture);
            }
        }
        
        internal static string msg_PI1123 {
            get {
                return ResourceManager.GetString("msg_PI1123", resourceCulture);
            }
        }
        
        internal static string msg_PIGeneral {
            get {
                return ResourceManager.GetString("msg_PIGeneral", resourceCulture);
            }
        }
        
        internal static string msg_ProductNotConnectedKeyOffException {
            get {
                return ResourceManager.GetString("msg_ProductNotConnectedKeyOffException", resourceCulture);
            }
        }
        
        internal static string msgCertificateAuthorizationFailed {
            get {
                return ResourceManager.GetString("msgCertificateAuthorizationFailed", resourceCulture);
            }
        }
        
        internal static string msgCertificateAuthorizationFailed_Hdr {
            get {
                return ResourceManager.GetString("msgCertificateAuthorizationFailed_Hdr", resourceCulture);
            }
        }
    }
}
