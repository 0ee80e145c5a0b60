/*
 * Carries the service id, timestamp and password that travel inside the ServiceContext header. The
 * two-argument constructor derives the password as a hash of id plus timestamp, while the
 * three-argument one keeps the given password as it is. The inspector builds the derived form from
 * received values and compares it with the received password to decide whether a peer is
 * authenticated.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Common
{
	[DataContract(Namespace = ServiceContext.HeaderNamespace, Name = "SecurityInformation")]
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class SecurityInformation
	{
		private string _serviceId;
		private string _timestamp;
		private string _password;

		public SecurityInformation(string serviceId, string timestamp)
		{
			this._serviceId = serviceId;
			this._timestamp = timestamp;
			this._password = SecurityInformationHelper.GenerateHash(serviceId, timestamp);
		}

		public SecurityInformation(string serviceId, string timestamp, string password)
		{
			this._serviceId = serviceId;
			this._timestamp = timestamp;
			this._password = password;
		}

		/// <summary>
		/// All three members are required, so deserializing a header that lacks any of them fails
		/// instead of leaving a null.
		/// </summary>
		[DataMember(IsRequired = true, Name = "ServiceId"), Obfuscation(Exclude = true)]
		public string ServiceId
		{
			get { return _serviceId; }
			set { _serviceId = value; }
		}

		[DataMember(IsRequired = true, Name = "Timestamp"), Obfuscation(Exclude = true)]
		public string Timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		[DataMember(IsRequired = true, Name = "Password"), Obfuscation(Exclude = true)]
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
	}
}
