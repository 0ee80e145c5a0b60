/*
 * Defines a serializable base exception whose error code, description, suggestion and details are
 * filled lazily: each getter calls the overridable SetErrorProperties when its backing field is
 * null or empty, so subclasses override that method to supply their own values. Each constructor
 * also tries to stamp the instance with the current user and client ids and the application name
 * and id, read through adapters from AdapterFactory. The application values are cached in static
 * fields after the first read, and a failed lookup is traced instead of thrown.
 */
using System;
using SeldeVan.Baf;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.TechTool;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions
{
    using System.Runtime.Serialization;

    [Serializable]
    public class AdministrateSoftwareException : Exception
    {
        private string errorCode;
        public virtual string ErrorCode
        {
            get
            {
                // SetErrorProperties fills all four properties at once, so the first read of any
                // one also sets the others; if an override leaves this one empty, every read calls
                // the method again.
                if (string.IsNullOrEmpty(errorCode))
                {

                    SetErrorProperties();
                }
                return errorCode;
            }
            protected set
            {
                // The code is also stored in Data under the key ErrorCode, so it is visible to
                // code that reads Data rather than this property.
                this.Data["ErrorCode"] = value;
                this.errorCode = value;
            }
        }

        private string errorDescription;
        public virtual string ErrorDescription
        {
            get
               
            {
                if (string.IsNullOrEmpty(errorDescription))
                {
                    SetErrorProperties();
                }
                return errorDescription;
            }
            
            protected set { this.errorDescription = value; }
        }

        private string errorSuggestion;
        public virtual string ErrorSuggestion
        {
            get
            {
                if (string.IsNullOrEmpty(errorSuggestion))
                {
                    SetErrorProperties();
                }
                return errorSuggestion;
            }

            protected set { this.errorSuggestion = value; }
        }


        private string errorDetails;
        public virtual string ErrorDetails { 
            get
            {
                if (string.IsNullOrEmpty(errorDetails))
                {
                    SetErrorProperties();
                }
                return errorDetails;
            }
            protected set
            {
                this.errorDetails = value;
            }
        }

        /// <summary>
        /// Shared by all instances, so once both static values are non-empty the application
        /// adapter is no longer asked.
        /// </summary>
        private static string applicationName;
        public virtual string ApplicationName
        {
            get;
            set;
        }

        private static string applicationId;
        public virtual string ApplicationId
        {
            get;
            set;
        }
    
        public virtual string UserId { get; set; }
        public virtual string ClientId { get; set; }

        /// <summary>
        /// Chains to the message constructor, which already calls PopulateUserData, and then calls
        /// it a second time.
        /// </summary>
        public AdministrateSoftwareException()
            : this("Unexpected Error.") {
            PopulateUserData();
        }

        public AdministrateSoftwareException(string message)
           : base(message) {
            PopulateUserData();
        }

        public AdministrateSoftwareException(string message, Exception innerException)
            : base(message, innerException) {
            PopulateUserData();
        }

        /// <summary>
        /// The base constructor does not restore these properties, so a deserialized instance takes
        /// its user and application from the current thread's context.
        /// </summary>
        protected AdministrateSoftwareException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            PopulateUserData();
        }

        protected virtual void SetErrorProperties()
        {
            this.ErrorCode = "1000";
            this.ErrorDescription = "Unexpected Error.";
            this.ErrorSuggestion = "Contact support.";
            // With no inner exception the details are empty, which makes the next ErrorDetails
            // read call this method again.
            this.ErrorDetails = InnerException != null ? InnerException.Source : string.Empty;
        }

        /// <summary>
        /// Set while PopulateUserData reads the user: an exception raised by that read (no user logged in gives
        /// UserIdentificationException, itself one of these) must not read the user again.
        /// </summary>
        [ThreadStatic]
        private static bool populatingUserData;

        private void PopulateUserData()
        {
            if (populatingUserData)
            {
                return;
            }

            populatingUserData = true;
            try
            {
                // Reading CurrentUser may itself throw; the catch below traces that so it does not
                // escape the constructor.
                IUserAdapter userAdapter = AdapterFactory.Create<IUserAdapter>();
                User user = userAdapter.CurrentUser;

                // If either cached value is missing, both are read again; an adapter returning
                // empty strings causes a fresh read on every later construction.
                if (string.IsNullOrEmpty(applicationName) || string.IsNullOrEmpty(applicationId))
                {
                    var appInfoProvider = AdapterFactory.Create<IApplicationAdapter>();
                    applicationName = appInfoProvider.GetApplicationName();
                    applicationId = appInfoProvider.GetApplicationId();
                }
                
                this.ApplicationName = applicationName;
                this.ApplicationId = applicationId;
                // If any step above throws, the assignments after it are skipped and those
                // properties stay null.
                this.UserId = user.UserId;
                this.ClientId = user.ClientId;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                // Cleared in finally, so a later exception on this thread populates its data again
                // even after a failed read.
                populatingUserData = false;
            }

        }

        public override string ToString()
        {
            return SeldeVan.Baf.Utility.Tracing.ExceptionReport.Create(this);
        }
    }
}
