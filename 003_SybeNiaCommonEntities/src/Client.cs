/*
 * Data contract that holds only a client ID, which is an empty string rather than null on a new
 * instance.
 */
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class Client
	{
		public Client()
		{
			Id = string.Empty;
		}

		[DataMember]
		public string Id { get; set; }
	}
}
