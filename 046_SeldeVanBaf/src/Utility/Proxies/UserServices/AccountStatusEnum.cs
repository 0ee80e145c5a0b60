namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
	using System;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;

	/// <summary>
	/// AccountStatusEnum.
	/// </summary>
	[Serializable]
	[GeneratedCode("System.Xml", "2.0.50727.4927")]
	[XmlType(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6",
		TypeName = "AccountStatusEnum")]
	public enum AccountStatusEnum
	{
		/// <summary>
		/// Normal
		/// </summary>
		[XmlEnum("normal")]
		Normal,

		/// <summary>
		/// Must change password
		/// </summary>
		[XmlEnum("mustChangePwd")]
		MustChangePwd,

		/// <summary>
		/// Locked out
		/// </summary>
		[XmlEnum("lockedOut")]
		LockedOut,

		/// <summary>
		/// Disabled
		/// </summary>
		[XmlEnum("disabled")]
		Disabled,

		/// <summary>
		/// Expired
		/// </summary>
		[XmlEnum("expired")]
		Expired
	}
}
