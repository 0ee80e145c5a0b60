/*
 * Holds the service id, timestamp and password that make up the security part of the
 * ServiceContext header, serialized as a data contract whose name and namespace come from
 * ServiceContext constants. One constructor derives the password by hashing the service id and
 * timestamp through SecurityInformationHelper. The other takes a password already computed, so a
 * received or copied value is kept as is. All three members are required, so a header missing any
 * of them fails to deserialize.
 */
using System.Runtime.Serialization;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Represents the service security information
    /// attached to a service context
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [DataContract(Namespace = ServiceContext.HeaderNamespace, Name = ServiceContext.headerFields)]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class SecurityInformation
    {
        #region Private Attributes

        /// <summary>
        /// Field to store the ServiceIdof the SecurityInformation
        /// </summary>
        private string _serviceId;

        /// <summary>
        /// Field to store the timestamp of the SecurityInformation
        /// </summary>
        private string _timestamp;

        /// <summary>
        /// Field to store the password of the SecurityInformation
        /// </summary>
        private string _password;

        #endregion Private Attributes

        #region Public Constructors

        /// <summary>
        /// Initialize a new instance of <see cref="SecurityInformation"/>
        /// </summary>
        /// <param name="serviceId">Service id</param>
        /// <param name="timestamp">Timestamp string</param>
        public SecurityInformation(string serviceId, string timestamp)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            // The hash is computed once here; changing ServiceId or Timestamp later through their
            // setters does not recompute Password, so the three can fall out of step.
            _password = SecurityInformationHelper.GenerateHash(serviceId, timestamp);
        }

        /// <summary>
        /// Initialize a new instance of <see cref="SecurityInformation"/>
        /// </summary>
        /// <param name="serviceId">Service id</param>
        /// <param name="timestamp">Timestamp string</param>
        /// <param name="password">Hashed password</param>
        public SecurityInformation(string serviceId, string timestamp, string password)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            // No hashing is done; the password is stored exactly as passed.
            _password = password;
        }

        #endregion Public Constructors

        #region Public Attributes

        /// <summary>
        /// Gets or set the ServiceId of the SecurityInformation
        /// </summary>
        [Obfuscation(Exclude = true)]
        [DataMember(IsRequired = true, Name = "ServiceId")]
        public string ServiceId
        {
            get
            {
                return _serviceId;
            }

            // On deserialization, DataContractSerializer skips the constructors and fills the
            // object through these setters, so the password is then taken from the message rather
            // than hashed.
            set
            {
                _serviceId = value;
            }
        }

        /// <summary>
        /// Gets or set the timestamp of the SecurityInformation
        /// </summary>
        [Obfuscation(Exclude = true)]
        [DataMember(IsRequired = true, Name = "Timestamp")]
        public string Timestamp
        {
            get
            {
                return _timestamp;
            }

            set
            {
                _timestamp = value;
            }
        }

        /// <summary>
        /// Gets or set the password of the SecurityInformation
        /// </summary>
        [Obfuscation(Exclude = true)]
        [DataMember(IsRequired = true, Name = "Password")]
        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        #endregion Public Attributes
    }
}
