/*
 * Raised when the security service reports no signed-in user.
 */
using System;

namespace SeldeVan.Waf.Printing.Domains.UserDomain.Exceptions
{
	public class NoUserException : Exception
	{
		public NoUserException()
			: base("No user is logged in.")
		{
		}
	}
}
