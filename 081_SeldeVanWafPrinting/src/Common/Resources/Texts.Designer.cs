//------------------------------------------------------------------------------
// The printing library's user texts (Texts.resx beside this file).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.Printing.Common.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Texts() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Printing.Common.Resources.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The communication adapter is not connected..
        /// </summary>
        internal static string msgAdapterNotConnected {
            get {
                return ResourceManager.GetString("msgAdapterNotConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There is no connection to the product..
        /// </summary>
        internal static string msgNoConnectionToProduct {
            get {
                return ResourceManager.GetString("msgNoConnectionToProduct", resourceCulture);
            }
        }
    }
}
