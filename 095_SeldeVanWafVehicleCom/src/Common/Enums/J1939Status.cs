/*
 * Status values for a J1939 fault, from active and previously active to pending and permanent.
 */
namespace SeldeVan.Waf.VehicleCom.Common.Enums
{
	using System.Reflection;

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum J1939Status
	{
		Active = 1,
		PreviouslyActive = 2,
		EmissionRelatedActive = 3,
		EmissionRealtedPreviouslyActive = 4,
		EmissionRelatedPending = 5,
		EmissionPermanent = 6,
		Pending = 7,
		Permanent = 8,
	}
}
