using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions
{
    /// <summary>
    /// Exception should be thrown when failed to read product information
    /// </summary>
    public class FailedToReadProductInformationException : UserWarningException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FailedToReadProductInformationException()
            : base(UiTexts.msgFailedToReadProductInformation)
        {
            MessageHeader = UiTexts.msgFailedToReadProductInformation_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public FailedToReadProductInformationException(System.Exception innerException)
            : base(UiTexts.msgFailedToReadProductInformation, innerException)
        {
            MessageHeader = UiTexts.msgFailedToReadProductInformation_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when adapter firmware version is incompatible with the vehicle version
    /// </summary>
    public class IncompatibleAdapterFirmwareException : UserWarningException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public IncompatibleAdapterFirmwareException()
            : base(UiTexts.msgIncompatibleAdapterFirmware)
        {
            MessageHeader = UiTexts.msgIncompatibleAdapterFirmware_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public IncompatibleAdapterFirmwareException(System.Exception innerException)
            : base(UiTexts.msgIncompatibleAdapterFirmware, innerException)
        {
            MessageHeader = UiTexts.msgIncompatibleAdapterFirmware_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when given adapter doesn't support for ISO protocol
    /// </summary>
    public class IncompatibleProtocolException : UserErrorException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public IncompatibleProtocolException()
            : base(UiTexts.msgAdapterNoSupportISOProtocol)
        {
            MessageHeader = UiTexts.msgAdapterNoSupportISOProtocol_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public IncompatibleProtocolException(System.Exception innerException)
            : base(UiTexts.msgAdapterNoSupportISOProtocol, innerException)
        {
            MessageHeader = UiTexts.msgAdapterNoSupportISOProtocol_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when connected and selected product are not same
    /// </summary>
    public class SelectedProductDifferentFromConnectedException : UserErrorException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SelectedProductDifferentFromConnectedException()
            : base(UiTexts.msgProductDiff)
        {
            MessageHeader = UiTexts.msgProductDiff_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public SelectedProductDifferentFromConnectedException(System.Exception innerException)
            : base(UiTexts.msgProductDiff, innerException)
        {           
            MessageHeader = UiTexts.msgProductDiff_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when user has no rights connect with the vehicle for RMI
    /// </summary>
    public class UserNotAuthorizedForRMIProductException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UserNotAuthorizedForRMIProductException()
            : base(UiTexts.msgUserNotAuthorizedForRMIProduct)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForRMIProduct_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public UserNotAuthorizedForRMIProductException(System.Exception innerException)
            : base(UiTexts.msgUserNotAuthorizedForRMIProduct, innerException)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForRMIProduct_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when unexpected communication error occurred
    /// </summary>
    public class UnexpectedCommunicationException : UserErrorException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UnexpectedCommunicationException()
            : base(UiTexts.msgNoCommunicationWithProductUnexpected)
        {
            MessageHeader = UiTexts.msgNoCommunicationWithProduct_hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public UnexpectedCommunicationException(System.Exception innerException)
            : base(UiTexts.msgNoCommunicationWithProductUnexpected, innerException)
        {
            MessageHeader = UiTexts.msgNoCommunicationWithProduct_hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when user has no rights connect with the vehicle for Key off process
    /// </summary>
    public class KeyOffException : UserErrorException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public KeyOffException()
            : base(UiTexts.msgNoCommunicationWithProductKeyOff)
        {
            MessageHeader = UiTexts.msgNoCommunicationWithProduct_hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public KeyOffException(System.Exception innerException)
            : base(UiTexts.msgNoCommunicationWithProductKeyOff, innerException)
        {
            MessageHeader = UiTexts.msgNoCommunicationWithProduct_hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when user has no rights connect with the Product
    /// </summary>
    public class NotAuthorizedForProductsException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NotAuthorizedForProductsException()
            : base(UiTexts.msgUserNotAuthorizedForProducts)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProducts_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public NotAuthorizedForProductsException(System.Exception innerException)
            : base(UiTexts.msgUserNotAuthorizedForProducts, innerException)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProducts_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when unknown chassis series for given Product
    /// </summary>
    public class ChassisSeriesNotRecognizedException : UserWarningException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChassisSeriesNotRecognizedException()
            : base(UiTexts.msgChassisSeriesNotRecognized)
        {
            MessageHeader = UiTexts.msgChassisSeriesNotRecognized_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public ChassisSeriesNotRecognizedException(System.Exception innerException)
            : base(UiTexts.msgChassisSeriesNotRecognized, innerException)
        {
            MessageHeader = UiTexts.msgChassisSeriesNotRecognized_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when unknown electrical architecture for given Product
    /// </summary>
    public class ElectricalArchitectureNotSupportedException : UserWarningException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ElectricalArchitectureNotSupportedException()
            : base(UiTexts.msgElectricalArchitectureNotSupported)
        {
            MessageHeader = UiTexts.msgElectricalArchitectureNotSupported_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException"></param>
        public ElectricalArchitectureNotSupportedException(System.Exception innerException)
            : base(UiTexts.msgElectricalArchitectureNotSupported, innerException)
        {
            MessageHeader = UiTexts.msgElectricalArchitectureNotSupported_Hdr;
        }
    }
  
    /// <summary>
    /// Exception should be thrown when user has no rights connect with the fixtures
    /// </summary>
    public class NotAuthorizedForFixturesException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NotAuthorizedForFixturesException()
            : base(UiTexts.msgUserNotAuthorizedForFixtures)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForFixtures_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public NotAuthorizedForFixturesException(System.Exception innerException)
            : base(UiTexts.msgUserNotAuthorizedForFixtures, innerException)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForFixtures_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when the partner is not cooperative for the given product.
    /// </summary>
    public class PartnerNotAuthorizedException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PartnerNotAuthorizedException()
            : base(UiTexts.msgPartnerNotAuthorized)
        {
            MessageHeader = UiTexts.msgPartnerNotAuthorized_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public PartnerNotAuthorizedException(System.Exception innerException)
            : base(UiTexts.msgPartnerNotAuthorized, innerException)
        {
            MessageHeader = UiTexts.msgPartnerNotAuthorized_Hdr;
        }
    }

    /// <summary>
    /// The exception that is thrown when the service software is not supported by the user.
    /// </summary>
    public class SoftwareNotSupportedException : UserWarningException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SoftwareNotSupportedException()
            : base(UiTexts.msgSoftwareNotSupported)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public SoftwareNotSupportedException(System.Exception innerException)
            : base(UiTexts.msgSoftwareNotSupported, innerException)
        {
        }
    }

    /// <summary>
    /// Exception should be thrown when user has no rights connect with the vehicle
    /// </summary>
    public class UserNotAuthorizedForProductException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UserNotAuthorizedForProductException()
            : base(UiTexts.msgUserNotAuthorizedForProduct)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProduct_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public UserNotAuthorizedForProductException(System.Exception innerException)
            : base(UiTexts.msgUserNotAuthorizedForProduct, innerException)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProduct_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when user is not authorized for a specific product type
    /// </summary>
    public class UserNotAuthorizedForProductTypeException : UserAuthorizationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UserNotAuthorizedForProductTypeException()
            : base(UiTexts.msgUserNotAuthorizedForProductType)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProductType_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public UserNotAuthorizedForProductTypeException(System.Exception innerException)
            : base(UiTexts.msgUserNotAuthorizedForProductType, innerException)
        {
            MessageHeader = UiTexts.msgUserNotAuthorizedForProductType_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when there is no adapter found connected.
    /// </summary>
    public class AdapterNotConnectedException : UserWarningException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdapterNotConnectedException()
            : base(UiTexts.msgAdapterNotConnected)
        {
            MessageHeader = UiTexts.msgAdapterNotConnected_Hdr;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public AdapterNotConnectedException(System.Exception innerException)
            : base(UiTexts.msgAdapterNotConnected, innerException)
        {
            MessageHeader = UiTexts.msgAdapterNotConnected_Hdr;
        }
    }

    /// <summary>
    /// Exception should be thrown when Download central data fails.
    /// </summary>
    public class CentralDataDownloadFailedException : UserInformationException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CentralDataDownloadFailedException()
            : base(UiTexts.msgCentralDataDownloadFailed)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException"></param>
        public CentralDataDownloadFailedException(System.Exception innerException)
            : base(UiTexts.msgCentralDataDownloadFailed, innerException)
        {
        }
    }

    /// <summary>
    /// Product not connected exception.
    /// </summary>
    public class ProductNotConnectedException : UserErrorException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ProductNotConnectedException()
            : base(UiTexts.msgProductNotConnected)
        {
            MessageHeader = UiTexts.msgProductNotConnected_Hdr;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public ProductNotConnectedException(System.Exception innerException)
            : base(UiTexts.msgProductNotConnected, innerException)
        {
            MessageHeader = UiTexts.msgProductNotConnected_Hdr;
        }
    }
}
