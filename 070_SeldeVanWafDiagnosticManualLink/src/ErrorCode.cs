/*
 * Error descriptors made of a short code, a long description and a source name. BaseErrorCode
 * holds the three strings, and each derived class fixes them in its constructor. A caller creates
 * one and copies its Code, Description and Source into the service's Error contract, as
 * MRCommunication does for its socket, timeout, I/O and unknown failures.
 */
namespace SeldeVan.Waf.DiagnosticManualLink
{
    public class BaseErrorCode
    {
        /// <summary>
        /// Gets/ sets the short description of the error code
        /// </summary>
        private string _code;
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _description;
        /// <summary>
        /// Gets/ sets the long description of the error code
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _source;
        /// <summary>
        /// Gets/ sets the source of the error
        /// </summary>
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// Leaves all three values null until the properties are set.
        /// </summary>
        public BaseErrorCode()
        {

        }

        public BaseErrorCode(string code, string description, string source)
        {
            _code = code;
            _description = description;
            _source = source; 
        }

        /// <summary>
        /// Code stays null with this constructor; only the description and source are stored.
        /// </summary>
        public BaseErrorCode(string description, string source)
        {
            _description = description;
            _source = source;
        }
    }

    internal class NoServiceInfoError : BaseErrorCode
    {
        public NoServiceInfoError()
        {
            this.Code = "F1";
            this.Description = "No service information is available. Please update the parc file database through the NetDiag Menu.";
            this.Source = "DiagnosticManualLink";
        }
    }

    /// <summary>
    /// MRCommunication records this when no data arrives during Wait's polling, and ReceivePacket
    /// also uses it for any failed Wait.
    /// </summary>
    internal class TimeOutError : BaseErrorCode
    {
        public TimeOutError()
        {
            this.Code = "G1";
            this.Description = "Time out, Restart MRSystem.";
            this.Source = "DiagnosticManualLink";
        }
    }

    /// <summary>
    /// Recorded when reading the reply throws, which includes a read that exceeds the stream's
    /// ReadTimeout.
    /// </summary>
    internal class SocketError : BaseErrorCode
    {
        public SocketError()
        {
            this.Code = "G2";
            this.Description = "Error when reading information on socket stream.";
            this.Source = "DiagnosticManualLink";
        }
    }

    internal class OtherError : BaseErrorCode
    {
        public OtherError()
        {
            this.Code = "G3";
            this.Description = "Other Error. Restart MR System.";
            this.Source = "DiagnosticManualLink";
        }
    }

    /// <summary>
    /// Recorded when writing the request to the network stream throws.
    /// </summary>
    internal class IOError : BaseErrorCode
    {
        public IOError()
        {
            this.Code = "T4";
            this.Description = "I/O Error. Restart MR System. Click again in a fault code. If the problem remains, restart VCADS Pro.";
            this.Source = "DiagnosticManualLink";
        }
    }

    /// <summary>
    /// Wait appends the caught exception's message to this description on a new line.
    /// </summary>
    internal class UnknownError : BaseErrorCode
    {
        public UnknownError()
        {
            this.Code = "U0";
            this.Description = "Unknown error. Check log for more details.";
            this.Source = "DiagnosticManualLink";
        }
    }

    /// <summary>
    /// Recorded by Connect when the new stream cannot both read and write.
    /// </summary>
    internal class SocketIOError : BaseErrorCode
    {
        public SocketIOError()
        {
            this.Code = "S1";
            this.Description = "Socket Read/Write error. Unable to read/write network stream.";
            this.Source = "DiagnosticManualLink";
        }
    }
}
