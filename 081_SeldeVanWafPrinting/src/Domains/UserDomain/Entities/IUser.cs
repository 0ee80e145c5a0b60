/*
 * The signed-in user's profile, dealer and client as read by requests and placeholders.
 */
namespace SeldeVan.Waf.Printing.Domains.UserDomain.Entities
{
	public interface IUser
	{
		string UserId { get; }

		string ClientName { get; }

		string DealerId { get; set; }

		string DealerName { get; set; }

		string ClientId { get; set; }

		string Unit { get; }

		string Language { get; }
	}
}
