/*
 * Three request types, for partner profile, settings and business areas, none adding anything to
 * the inherited PartnerID.
 */
#region Namespaces
using System.Runtime.Serialization;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract]
	public class PartnerProfileRequest : partnerIDContainer
	{
		#region Constructors
		#endregion
	}

	[DataContract]
	public class PartnerSettingsRequest : partnerIDContainer
	{
		#region Constructors
		#endregion
	}

	[DataContract]
	public class BusinessAreasRequest : partnerIDContainer
	{
		#region Constructors
		#endregion
	}
}
