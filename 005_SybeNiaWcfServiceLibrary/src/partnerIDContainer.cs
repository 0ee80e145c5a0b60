#region Namespaces

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class partnerIDContainer
	{
		/// <summary>
		/// List of partners (comma separated)
		/// </summary>
		[DataMember()]
		public string PartnerID;
	}
}
