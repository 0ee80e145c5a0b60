using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
    /// <summary>
    /// Store information of standard SAE J1939 messages
    /// </summary>
    public class J1939Message : IEquatable<J1939Message>, IJ1939Message
    {
        /// <summary> Time stamp of message </summary>
        public int TimeStamp { get; private set; }

        /// <summary> Source address </summary>
        public byte SourceAddress { get; private set; }

        /// <summary> Parameter Group Number </summary>
        public int PGN
        {
            get { return this.pgn; }
        }

        /// <summary> Message response data </summary>
        public J1939MessageData Response { get; private set; }

        /// <summary> Status of acknowledge messages </summary>
        public J1939Acknowledge AcknowledgeStatus
        {
            get
            {
                if (this.pgn == J1939Definitions.PGN_ACK && this.Response != null)
                {
                    if (this.Response.Data[0] == 0)
                    { return J1939Acknowledge.ACK; }

                    if (this.Response.Data[0] == 1)
                    { return J1939Acknowledge.NACK; }
                }

                return J1939Acknowledge.NA;
            }
        }

        public bool Error
        {
            get { return this.errorCode > 0; }
        }

        private readonly int errorCode;

        private int pgn = -1;

        /// <summary>
        /// Construct based in read message and information length
        /// </summary>
        /// <param name="message">Read bytes from last message</param>
        /// <param name="length">Length of read bytes</param>
        /// <param name="echo">Has this message a echo inside</param>
        public J1939Message(byte[] message, int length, bool echo)
        {
            Tracer.TraceVerboseEntered();
            this.ParseMessage(message, length, echo);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Construct in case of a message get a error message, no mather what echo contains it will have an error string now 
        /// </summary>
        /// <param name="errorCode">Error code defining which error occurred in J1939, or "0" if no errors was found</param>
        /// <param name="errorMessage">Error message with more information, or empty if no errors was found</param>
        /// <param name="sourceAddress">The node which the error originates from</param>
        /// <param name="pgn">The parameter group number of the message</param>
        public J1939Message(string errorCode, string errorMessage, byte sourceAddress, int pgn)
        {
            Tracer.TraceVerboseEntered();

            if (!String.IsNullOrEmpty(errorCode))
            {
                this.errorCode = Convert.ToInt32(errorCode);
            }

            if (!String.IsNullOrEmpty(errorMessage))
            {
                Tracer.TraceWarningTM("J1939Message", "J1939Message", "Error message: {0}", errorMessage);
            }

            this.SourceAddress = sourceAddress;
            this.pgn = pgn;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Parse a read message to J1939 standard format
        /// </summary>
        /// <param name="message">Message read from serial device</param>
        /// <param name="length">Length of message</param>
        /// <param name="echo">Has message a echo inside</param>
        private void ParseMessage(byte[] message, int length, bool echo)
        {
            Tracer.TraceVerboseEntered();
            var readBytes = new byte[4];

            try
            {
                var pgnPos = 4;
                var sourcePos = 8;
                var dataPos = 10;

                if (echo)
                {
                    pgnPos = 5;
                    sourcePos = 9;
                    dataPos = 11;
                }

                if (message != null && length >= dataPos)
                {
                    Array.Copy(message, 0, readBytes, 0, 4);
                    Array.Reverse(readBytes);
                    this.TimeStamp = BitConverter.ToInt32(readBytes, 0);
                    readBytes = new byte[4];
                    Array.Copy(message, pgnPos, readBytes, 0, 3);
                    this.pgn = BitConverter.ToInt32(readBytes, 0);
                    this.SourceAddress = message[sourcePos];

                    var tmpBytes = new byte[length - dataPos];
                    Array.Copy(message, dataPos, tmpBytes, 0, length - dataPos);

                    this.Response = new J1939MessageData(tmpBytes);

                    if ((this.pgn == J1939Definitions.PGN_ACK) && this.Response.Data.Length == 8)      // 0xE800 = 59392
                    {
                        Array.Copy(this.Response.Data, 5, readBytes, 0, 3);
                        this.Response.RequestedPGN = BitConverter.ToInt32(readBytes, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        public bool Equals(J1939Message other)
        {
            Tracer.TraceVerboseEntered();
            var ret = false;

            if (other != null &&
                other.PGN == this.PGN &&
                other.SourceAddress == this.SourceAddress &&
                (other.Response == null || this.Response == null
                    ? other.Response == null && this.Response == null
                    : other.Response.Data.Length == this.Response.Data.Length))
            {
                ret = true;

                for (var i = 0; other.Response != null && i < other.Response.Data.Length; i++)
                {
                    if (other.Response.Data[i] != this.Response.Data[i])
                    {
                        ret = false;
                        break;
                    }
                }
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }


    }
}
