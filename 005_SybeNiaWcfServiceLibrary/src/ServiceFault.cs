#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Create a new fault type for the service
	/// </summary>
	[DataContract()]
	public class ServiceFault
	{
		[DataMember()]
		public string MessageText { get; set; }

		[DataMember()]
		public string Source { get; set; }
	}
}
