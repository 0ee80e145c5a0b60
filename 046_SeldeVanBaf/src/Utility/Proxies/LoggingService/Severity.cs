namespace SeldeVan.Baf.Utility.Proxies.LoggingService
{
	using System.CodeDom.Compiler;
	using System.Runtime.Serialization;

	/// <summary>
	/// Event severity.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name = "Severity", Namespace = "http://SeldeVan/Baf/LoggingService")]
	public enum Severity
	{
		/// <summary>
		/// Information
		/// </summary>
		[EnumMember]
		Information = 8,

		/// <summary>
		/// Warning
		/// </summary>
		[EnumMember]
		Warning = 4,

		/// <summary>
		/// Error
		/// </summary>
		[EnumMember]
		Error = 2,

		/// <summary>
		/// Critical
		/// </summary>
		[EnumMember]
		Critical = 1,

		/// <summary>
		/// Resume
		/// </summary>
		[EnumMember]
		Resume = 2048,

		/// <summary>
		/// Start
		/// </summary>
		[EnumMember]
		Start = 256,

		/// <summary>
		/// Stop
		/// </summary>
		[EnumMember]
		Stop = 512,

		/// <summary>
		/// Suspend
		/// </summary>
		[EnumMember]
		Suspend = 1024,

		/// <summary>
		/// Transfer
		/// </summary>
		[EnumMember]
		Transfer = 4096,

		/// <summary>
		/// Verbose
		/// </summary>
		[EnumMember]
		Verbose = 16
	}
}
