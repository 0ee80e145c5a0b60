/*
 * Wire form of a cookie, which ValidateClientOnline copies into a System.Net.Cookie before
 * validating.
 */
using System.Runtime.Serialization;

namespace SybeNiaWcfServiceLibrary.DataContracts
{
	[DataContract]
	public class Cookie
	{
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Value { get; set; }
		[DataMember]
		public string Path { get; set; }
		[DataMember]
		public string Domain { get; set; }
	}
}
