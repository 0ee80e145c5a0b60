/*
 * JSON contract for the service's login reply, mapping the keys Id, ErrorMessage and Error onto
 * the lower-case properties that DeserializeObject reads.
 */
using System.Runtime.Serialization;
using SeldeVan.IndependentOperator.Uservalidation.Interfaces;

namespace SeldeVan.IndependentOperator.Uservalidation.dataContracts
{
	[DataContract(Name = "IndependentOperatorLoginResponse")]
	public class IndependentOperatorLoginResponse : IIndependentOperatorLoginResponse
	{
		[DataMember(Name = "Id")]
		public string id { get; set; }
		[DataMember(Name = "ErrorMessage")]
		public string errorMessage { get; set; }
		[DataMember(Name = "Error")]
		public bool error { get; set; }
	}
}
