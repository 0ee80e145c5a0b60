/*
 * Wraps the byte array that Authorization.GetSeed returns for the GetSeed operation.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class SeedResponse
	{
		[DataMember()]
		public byte[] Seed { get; set; }
	}
}
