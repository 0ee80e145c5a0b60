/*
 * Signals that the user lacks authorization for a product type, using a fixed resource message and
 * header. Both constructors pass the same message to the base class, and one also forwards an
 * inner exception.
 */
using SeldeVan.TechTool.AdapterHandler;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>This exception is fired when a user is not authorized to product.</summary>
    public class UserNotAuthorizedForProductTypeIdException : UserAuthorizationException
    {
        #region Constructors

        /// <summary>Class constructor.</summary>
        public UserNotAuthorizedForProductTypeIdException() : base(UiTexts.msgUserNotAuthorizedForProductIdType)
        {
            // Assigned in the body, so it runs after the base constructor and replaces any header
            // that constructor may have set.
            MessageHeader = UiTexts.msgUserNotAuthorizedForProductTypeId_Hdr;
        }

        /// <summary>Class constructor.</summary>
        public UserNotAuthorizedForProductTypeIdException(System.Exception innerException) : base(UiTexts.msgUserNotAuthorizedForProductIdType, innerException)
        {
            // Uses the same header as the parameterless constructor, so wrapping a cause changes
            // only what is passed to the base.
            MessageHeader = UiTexts.msgUserNotAuthorizedForProductTypeId_Hdr;
        }
        #endregion // Constructors
    }
}
