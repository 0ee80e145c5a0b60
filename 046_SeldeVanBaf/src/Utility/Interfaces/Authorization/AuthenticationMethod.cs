namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
	/// <summary>
	/// Defines supported authentication methods.
	/// </summary>
	public enum AuthenticationMethod
	{
		/// <summary>
		/// Static password, NAMS based.
		/// </summary>
		StaticPassword,

		/// <summary>
		/// One time password, TorronixPass based.
		/// </summary>
		OneTimePassword,

		/// <summary>
		/// Defines an unknown authentication method
		/// </summary>
		Unknown
	}
}
