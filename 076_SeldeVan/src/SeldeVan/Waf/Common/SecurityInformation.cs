/*
 * Builds the credentials that travel in the service-context header. They are a service id, a
 * timestamp string and a password. The short constructor derives the password as a Base64 SHA-256
 * hash of id plus timestamp. The receiving inspector rebuilds that hash from the received id and
 * timestamp and compares it with the received password.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace SeldeVan.Waf.Common
{

    // helper class for soap security 
	[DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal sealed class SecurityInformationHelper
    {
        /// <summary>
        /// A private constructor keeps the helper from being created, since it has only a static
        /// method.
        /// </summary>
        private SecurityInformationHelper() { }

        internal static string GenerateHash(string parameter1, string parameter2)
        {
            SHA256Managed hash = new SHA256Managed();
            // The two strings are joined before hashing, so id "A" with timestamp "12:00:00"
            // hashes the UTF-8 bytes of "A12:00:00". The 32-byte digest always encodes to 44
            // Base64 characters.
            return Convert.ToBase64String(hash.ComputeHash(Encoding.UTF8.GetBytes(parameter1 + parameter2)));
        }
    }

    /// <summary>
    /// Information about the chosen authentication method
    /// </summary>
	[DebuggerNonUserCode]
    [DataContract(Name = "SecurityInformation", Namespace = "http://SeldeVan/Waf")]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class SecurityInformation
    {
        private string _serviceId;
        private string _timestamp;
        private string _password;

        public SecurityInformation(string serviceId, string timestamp)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            // The sender uses this form, and so does a receiver that wants the expected value to
            // compare against.
            _password = SecurityInformationHelper.GenerateHash(serviceId, timestamp);
        }

        /// <summary>
        /// Keeps the password as given, for a value taken from elsewhere rather than computed here.
        /// </summary>
        public SecurityInformation(string serviceId, string timestamp, string password)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            _password = password;
        }

        /// <summary>
        /// All three members are required, so a header missing any of them fails to deserialize.
        /// </summary>
        [DataMember(Name = "ServiceId", IsRequired = true)]
        [Obfuscation(Exclude = true)]
        public string ServiceId
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }

        [DataMember(Name = "Timestamp", IsRequired = true)]
        [Obfuscation(Exclude = true)]
        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [DataMember(Name = "Password", IsRequired = true)]
        [Obfuscation(Exclude = true)]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
