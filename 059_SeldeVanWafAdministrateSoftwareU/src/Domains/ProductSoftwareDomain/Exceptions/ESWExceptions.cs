/*
 * Maps numeric ESW error codes to names, grouped by thousands: the 2000s cover request, data, kit
 * and parameter problems, the 3000s parsing, authorisation and unsupported operations, and the
 * 4000s service, connection, lock and compatibility failures. Codes such as 2007, 2008 and 3001
 * have no member, so casting one of them gives an unnamed value.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions
{
	/// <summary>
	/// ESW exceptions defined in the ESW specification.
	/// </summary>
	public enum ESWExceptions
	{
		/// <summary>
		/// Casting an unlisted code and calling ToString returns just the number.
		/// </summary>
		InvalidStateException = 2001,
		NodeMissingException = 2002,
		JobMissingException = 2003,
		NodeNotSpecifiedException = 2004,
		DatabaseException = 2005,
		NoProductException = 2006,

		HardwarePartNumberMissingException = 2009,

		UnsupportedElectricalArchitectureException = 2010,

		InvalidJobIdException = 2011,
		OperationParameterException = 2012,

		NoStoredUpdatesException = 2013,

		KitNotAvailableException = 2014,
		KitNotValidForProductException = 2015,
		InvalidParameterSpecifiedException = 2016,
		KitIsAlreadyAppliedException = 2017,

		PackageParseException = 3002,
		UnauthorisedException = 3004,
		OperationNotSupportedException = 3005,

		ServiceNotAvailableException = 4001,
		VcsConnectionException = 4003,
		SoftwareLockedException = 4005,
		VcsException = 4007,
		DependantServiceException = 4008,
		ProductNotFoundException = 4009,
		NoComponentMatchException = 4010,
		WrongUserTypeException = 4011,
		NoSWLockFoundException = 4012,
		NoCompatibleSoftwareFoundException = 4016,
		NoCompatibleSoftwareFoundForAccessoryKitException = 4022,
		KitNotServiceKitException = 4024
	}
}
