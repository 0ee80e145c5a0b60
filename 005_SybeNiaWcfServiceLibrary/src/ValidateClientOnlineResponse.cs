/*
 * Result of ValidateClientOnline: a status, plus an ErrorMessage set only for CommunicationError,
 * ArgumentError and InternalError, taken from the caught exception's message.
 */
#region Namespaces

using System.Reflection;
using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class ValidateClientOnlineResponse
	{
		[DataMember()]
		public ValidateClientOnlineStatus Status;

		[DataMember()]
		public string ErrorMessage;
	}

	[Obfuscation(Exclude = true)]
	[DataContract()]
	public enum ValidateClientOnlineStatus
	{
		/// <summary>
		/// Also returned for the ConnectionFailed and AccountDisabled business statuses.
		/// </summary>
		[EnumMember()]
		Success,

		[EnumMember()]
		StopClient,

		[EnumMember()]
		PartnerMismatch,

		[EnumMember()]
		NotAuthorized,

		[EnumMember()]
		CommunicationError,

		[EnumMember()]
		InternalError,
		
		[EnumMember()]
		ArgumentError
	}
}
