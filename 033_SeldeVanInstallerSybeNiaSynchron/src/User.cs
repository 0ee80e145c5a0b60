/*
 * Holds a user id and a Restricted flag that starts as false.
 */
namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class User
	{
		private readonly string userId;

		public User(string userId)
		{
			this.Restricted = false;
			this.userId = userId;
		}
		public bool Restricted { get; set; }
	}
}
