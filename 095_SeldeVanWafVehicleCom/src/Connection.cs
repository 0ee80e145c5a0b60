/*
 * Wraps one RP1210 adapter client for an SAE J1939 channel. The constructors store the adapter,
 * device id, protocol and optional extra parameters. Open builds a connection string,
 * client-connects once, then sets a 100 ms blocking timeout and turns echo off. The remaining
 * methods pass reads, sends, commands and status queries straight to the adapter between trace
 * entry and exit. Open must succeed first for those calls to be meaningful. Close and
 * ClientDisconnect clear the connected flag only when the adapter returns 0, and Open returns
 * false for any protocol other than J1939.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Adapter;
using SeldeVan.Waf.VehicleCom.Common.Enums;

namespace SeldeVan.Waf.VehicleCom
{
    public class Connection : IConnection
    {
        #region Private Fields

        // lock all the variables
        protected object _lock = new object();

        private short _deviceId;
        /// <summary>
        /// Stays empty unless a constructor receives a non-null value. Open appends it only when
        /// non-empty, and only for one driver name.
        /// </summary>
        private string _connectionParam = "";

        private Rp1210Adapter _rp1210Adapter;
        private Protocol _protocol;

        /// <summary>
        /// Written into the connection string as True or False, so it has to be set before Open to
        /// take effect.
        /// </summary>
        private bool _useKeyOnSignal = true;

        private bool _echo;

        private bool _connected;
        /// <summary>
        /// Defaults to RP1210B until Open copies the adapter's own standard. SetBlockTimeout
        /// refuses to send when it is RP1210A.
        /// </summary>
        private Rp1210StandardType _rp1210Standard = Rp1210StandardType.RP1210B;
        /// <summary>
        /// Holds the last blocking timeout the adapter accepted, in milliseconds, or -1 after a
        /// rejected one.
        /// </summary>
        private int _timeout;
        private int _blockTimeout;
        /// <summary>
        /// Channel 1 and 250000 baud stay in force unless the six-argument constructor overrides
        /// them.
        /// </summary>
        private int _channel = 1;
        private uint _channelSpeed = 250000;

        #endregion Private Fields

        #region Public Properties
        public int BlockTimeout
        {
            get { return _blockTimeout; }
        }

        // use V ~ B, C
        public Rp1210StandardType Rp1210B
        {
            get { return _rp1210Standard; }
        }

        public int MaxBufferSize
        {
            // Reads through to the adapter on every access, so it throws if no adapter was
            // supplied.
            get { return _rp1210Adapter.MaxBufferSize; }
        }

        public bool UseKeyOnSignal
        {
            set { _useKeyOnSignal = value; }
        }

        public Protocol Protocol
        {
            get { return _protocol; }
        }

        public bool Echo
        {
            get { return _echo; }
        }

        public bool Connected
        {
            get { return _connected; }
        }
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Chains to the three-argument constructor first, so a null connectionParam keeps the
        /// empty default.
        /// </summary>
        public Connection(Rp1210Adapter adapter, short deviceId, Protocol protocol, string connectionParam) : this(adapter, deviceId, protocol)
        {
            Tracer.TraceVerboseEntered();

            if (connectionParam != null)
            {
                _connectionParam = connectionParam;
            }
            Tracer.TraceVerboseLeaving();
        }

        public Connection(Rp1210Adapter adapter, short deviceId, Protocol protocol, string connectionParam, int channel, uint channelSpeed) : this(adapter, deviceId, protocol)
        {
            Tracer.TraceVerboseEntered();

            if (connectionParam != null)
            {
                _connectionParam = connectionParam;
            }

            _channel = channel;
            _channelSpeed = channelSpeed;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Only stores its arguments; nothing talks to the adapter until Open.
        /// </summary>
        public Connection(Rp1210Adapter adapter, short deviceId, Protocol protocol)
        {
            Tracer.TraceVerboseEntered();
            _rp1210Adapter = adapter;
            _protocol = protocol;
            _deviceId = deviceId;
            Tracer.TraceVerboseLeaving();
        }
        #endregion Constructors

        #region Public Methods
        public bool Open()
        {
            // Opens with the protocol given at construction.
            return Open(_protocol);
        }

        /// <summary>
        /// Connect to the adapter. 
        /// </summary>
        public bool Open(Protocol protocol)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Without an adapter nothing can be opened, so this returns false before any trace
                // of an exception.
                if (_rp1210Adapter == null)
                {
                    return false;
                }

                // Both the requested and the stored protocol must be J1939. Example: a Connection
                // built for J1939 and opened twice with J1939 client-connects on the first call
                // and only re-sets the flag on the second.
                if (protocol == Protocol.SAEJ1939 && !_connected && _protocol == Protocol.SAEJ1939)
                {
                    // Stored here but applied after the connect, once the adapter's standard is
                    // known.
                    _blockTimeout = 100;

                    string driverName = _rp1210Adapter.DriverName;
                    string connectionString;
                    // This one driver name gets the extra timing fields, the key-on flag and any
                    // caller parameters; every other driver gets only baud and channel. Example
                    // with defaults and no extra parameters:
                    // J1939:Baud=250000,Channel=1,TSEG1=13,TSEG2=2,SJW=1,UseKeyOnSignal=True.
                    if (driverName == "V3PUWA32")
                    {
                        connectionString =
                            "J1939" +
                            ":Baud="+ _channelSpeed +
                            ",Channel=" + _channel +
                            ",TSEG1=13,TSEG2=2,SJW=1" +
                            ",UseKeyOnSignal=" + _useKeyOnSignal +
                            (_connectionParam != "" ? "," + _connectionParam : "");
                    }
                    else
                    {
                        connectionString =
                            "J1939" +
                            ":Baud=" + _channelSpeed +
                            ",Channel=" + _channel;
                    }

                    Tracer.TraceVerbose("Adapter: " + _rp1210Adapter.DeviceName + ", connection string used: " + connectionString);

                    // The return value is not inspected; the connection counts as open unless this
                    // call throws.
                    _rp1210Adapter.ClientConnect(_deviceId, connectionString, 0, 0, 0);

                    _connected = true;
                    _protocol = protocol;
                    // Must come before SetBlockTimeout, which skips the command for RP1210A.
                    _rp1210Standard = _rp1210Adapter.Rp1210Standard;
                    SetBlockTimeout(_blockTimeout);
                    // _echo is already false by default, so the command's result only decides
                    // whether the field is rewritten with the same value.
                    if (SetEchoMode(false))
                    {
                        _echo = false;
                    }
                }
                else if (protocol == Protocol.SAEJ1939 && _protocol == Protocol.SAEJ1939)
                {
                    // Already connected, so no second client connect is made.
                    _connected = true; // only need to connect 1 time.
                }
                else
                {
                    return false; // no client connect is made for the other protocols.
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                // A throw from the connect step marks the connection closed, and Open returns
                // false.
                _connected = false;
                return false;
            }

            Tracer.TraceVerboseLeaving();
            return _connected;
        }

        /// <summary>
        /// Set time to block when client sends or reads - client_command to set_blocking_timeout.
        /// Timeout value to wait for RP1210 client sends or reads. This value is in milliseconds.
        /// </summary>
        public bool SetBlockTimeout(int timeout)
        {
            lock (_lock)
            {
                Tracer.TraceVerboseEntered();

                bool result;

                try
                {
                    // RP1210A adapters get no timeout command, and _timeout keeps its previous
                    // value.
                    if (_rp1210Standard == Rp1210StandardType.RP1210A)
                    {
                        return false;
                    }

                    short sendCommandResult;
                    byte[] byteTimeOut = new byte[2];

                    // Take timeout ms args and build a two-byte array representing it for the api.
                    float tmp = 0;
                    // Byte 0 is the number of 255 ms steps, rounded up. Example: 100 ms gives
                    // 0.39, ceiling 1; 600 ms gives 2.35, ceiling 3.
                    tmp = timeout / 255F;
                    tmp = (float)Math.Ceiling((double)tmp);
                    byteTimeOut[0] = (byte)tmp;
                    // Byte 1 is chosen so the driver's 255-minus-byte-1 compensation lands near
                    // the request. Example: 600 ms gives 3*255 - 600 = 165, and 165/3 = 55, so
                    // byte 1 = 255 - 55 = 200.
                    if (byteTimeOut[0] > 1)
                    {
                        // calc the following, instead of subtracting 255, subtract the number of channels*255
                        tmp = (tmp * 255F) - timeout;
                        tmp = (float)Math.Floor((double)(tmp / byteTimeOut[0]));

                        // Arg 3 offset compensation (drivers subtract byteArray[1] from 255).
                        byteTimeOut[1] = (byte)(255 - tmp);
                    }
                    else
                    {
                        // For one step or less, including 0 ms, byte 1 carries the timeout
                        // directly: 100 ms sends 1 and 100, and 255 ms sends 1 and 255.
                        byteTimeOut[1] = (byte)timeout;
                    }

                    // Set output buffer block timeout.
                    sendCommandResult = _rp1210Adapter.SendCommand(RP1210Definitions.CMD_SET_BLOCKING_TIMEOUT, byteTimeOut, 2); // set timeout
                    // Only a 0 return counts as accepted.
                    if (sendCommandResult == 0)
                    {
                        _timeout = timeout;
                        result = true;
                    }
                    else
                    {
                        _timeout = -1;
                        result = false;
                    }
                }
                catch (Exception e)
                {
                    Tracer.TraceException(e);
                    result = false;
                }

                Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// Sets Echo mode
        /// </summary>
        private bool SetEchoMode(bool echoMode)
        {
            Tracer.TraceVerboseEntered();

            var byteAPI = new byte[1];
            // Convert.ToByte maps false to 0 and true to 1.
            byteAPI[0] = Convert.ToByte(echoMode);

            bool result;

            try
            {
                // Set message echo mode.
                result = _rp1210Adapter.SendCommand(RP1210Definitions.CMD_SET_ECHO_TRANSMITTED_MESSAGES, byteAPI, 1) == 0;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                result = false;
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Closes the connection with the adapter.
        /// </summary>
        public void Close()
        {
            Tracer.TraceVerboseEntered();

            // The disconnect status code is discarded here; call ClientDisconnect directly to see
            // it.
            ClientDisconnect();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Closes an RP1210 client API connection with a hardware device.
        /// </summary>
        public short ClientDisconnect()
        {
            Tracer.TraceVerboseEntered();

            short result = _rp1210Adapter.ClientDisconnect();

            // A nonzero result leaves Connected true.
            if (result == 0)
            {
                _connected = false;
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public byte[] GetHardwareStatus(short blockOnRequest)
        {
            Tracer.TraceVerboseEntered();

            // Passes the standard read at Open, or RP1210B before Open.
            byte[] result = _rp1210Adapter.GetHardwareStatus(blockOnRequest, _rp1210Standard);

            Tracer.TraceVerboseLeaving();

            return result;
        }

        /// <summary>
        /// The fwVersionInfo information requested varies greatly from vendor to vendor.
        /// </summary>
        public void ReadDetailedVersion(out string apiVersionInfo, out string dllVersionInfo, out string fwVersionInfo)
        {
            Tracer.TraceVerboseEntered();

            // All three strings come from this one VersionInfo read.
            Rp1210Adapter.VersionInfo versionInfo = _rp1210Adapter.ReadDetailedVersion();

            apiVersionInfo = versionInfo.fpchAPIVersionInfo;
            dllVersionInfo = versionInfo.fpchDLLVersionInfo;
            fwVersionInfo = versionInfo.fpchFWVersionInfo;

            Tracer.TraceVerboseLeaving();
        }

        public byte[] ReadMessage(short blockOnRead)
        {
            Tracer.TraceVerboseEntered();

            byte[] result = _rp1210Adapter.ReadMessage(blockOnRead);

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public short SendCommand(short commandNumber, byte[] clientCommand, short messageSize)
        {
            Tracer.TraceVerboseEntered();

            short result = _rp1210Adapter.SendCommand(commandNumber, clientCommand, messageSize);

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public short SendMessage(byte[] clientMessage, short messageSize, short blockOnSend)
        {
            Tracer.TraceVerboseEntered();

            // The third argument is always 0 for sends from this class.
            short result = _rp1210Adapter.SendMessage(clientMessage, messageSize, 0, blockOnSend);

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public string GetErrorMsg(short errorCode)
        {
            Tracer.TraceVerboseEntered();

            string result = _rp1210Adapter.GetErrorMsg(errorCode);

            Tracer.TraceVerboseLeaving();

            return result;
        }
        #endregion Public Methods
    }
}
