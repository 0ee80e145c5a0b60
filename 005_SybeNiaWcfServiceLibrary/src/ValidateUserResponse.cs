/*
 * IsValid holds the boolean that Authorization.Validate returns for the requested user and
 * application.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	public class validateUserContainer
	{
		public bool IsValid;
	}

	[DataContract()]
	public class ValidateUserResponse : validateUserContainer
	{
	}
}
