/*
 * Base of the exceptions whose message is meant for the user.
 */
using System;

namespace SeldeVan.Waf.Printing.Common.Exceptions
{
	public class UserInfoException : Exception
	{
		public UserInfoException(string message)
			: base(message)
		{
		}

		public UserInfoException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
