/*
 * User-facing exception types. Each passes a fixed resource message to UserInformationException
 * and sets a MessageHeader. Only the lost-connection type has its own header; the others use the
 * generic information header.
 */
using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters.Exceptions
{
    internal class LostConnectionToCentralSystemsException : UserInformationException
    {
        public LostConnectionToCentralSystemsException()
            : base(UiTexts.msgLostConnectionToCentralSystems)
        {
            this.MessageHeader = UiTexts.msgLostConnectionToCentralSystems_Hdr;
        }
    }

    /// <summary>
    /// This and the lost-connection type are internal, while the two types below are public and can
    /// be created from other assemblies.
    /// </summary>
    internal class InvalidChassisIdException : UserInformationException
    {
        public InvalidChassisIdException()
            : base(UiTexts.msgInvalidChassisId)
        {
            this.MessageHeader = UiTexts.strInformation;
        }
    }

    public class InvalidRegNumberException : UserInformationException
    {
        /// <summary>
        /// The entered number is appended after a blank line: the message text, two newlines, then
        /// the number as given.
        /// </summary>
        public InvalidRegNumberException(string regNumber)
            : base(UiTexts.msgInvalidRegNumber + "\n\n" + regNumber)
        {
            this.MessageHeader = UiTexts.strInformation;
        }
    }

    public class NoProductSelectedException : UserInformationException
    {
        public NoProductSelectedException() : base(UiTexts.msgNoProductSelected)
        {
            this.MessageHeader = UiTexts.strInformation;
        }
    }
}
