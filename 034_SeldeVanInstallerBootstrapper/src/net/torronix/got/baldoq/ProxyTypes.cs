namespace SeldeVan.Installer.Bootstrapper.net.torronix.got.baldoq {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    // Proxy classes of UserWebService that were not shipped with the generated proxy: written from their callers.

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class PingCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal PingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetUserCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal GetUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public PortalUser Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PortalUser)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetUserWithCreteriaCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal GetUserWithCreteriaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public PortalUser Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PortalUser)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class SaveUserCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal SaveUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PortalUser))]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DesignerCategoryAttribute("code")]
    public class User {
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DesignerCategoryAttribute("code")]
    public class Subscription {
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DesignerCategoryAttribute("code")]
    public class Message {
    }
}
