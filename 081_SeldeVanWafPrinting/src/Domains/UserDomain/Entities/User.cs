/*
 * Holds the signed-in user's profile, dealer and client IDs as plain settable strings; the user
 * manager fills them, and they are read when building requests and placeholders.
 */
namespace SeldeVan.Waf.Printing.Domains.UserDomain.Entities
{
	public class User : IUser
	{
		public string UserId { get; set; }

		public string ClientName { get; set; }

		public string DealerId { get; set; }

		public string DealerName { get; set; }
		public string ClientId { get; set; }

		public string Unit { get; set; }

		public string Language { get; set; }
	}
}
