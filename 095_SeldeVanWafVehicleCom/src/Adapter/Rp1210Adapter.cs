/*
 * The RP1210 adapter: the vendor's RP1210 driver DLL (named by DriverName, as listed in RP121032.ini) for one device.
 * The driver's RP1210 functions are looked up when the client connects; every error code the driver returns
 * (128 and above) is raised as Rp1210AdapterException with the driver's own error text. Without the driver (or on a
 * system without kernel32) the connect fails with Rp1210AdapterException, which Connection.Open catches.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common.Enums;

namespace SeldeVan.Waf.VehicleCom.Adapter
{
    public class Rp1210Adapter
    {
        private const int VersionTextSize = 256;

        private const int ErrorTextSize = 81;

        private IntPtr driver = IntPtr.Zero;
        private short clientId = -1;

        private ClientConnectFn clientConnect;
        private ClientDisconnectFn clientDisconnect;
        private SendMessageFn sendMessage;
        private ReadMessageFn readMessage;
        private SendCommandFn sendCommand;
        private ReadDetailedVersionFn readDetailedVersion;
        private GetErrorMsgFn getErrorMsg;
        private GetHardwareStatusFn getHardwareStatus;

        public Rp1210Adapter(string driverName, string deviceName, short deviceId, Rp1210StandardType rp1210Standard, int maxBufferSize)
        {
            DriverName = driverName;
            DeviceName = deviceName;
            DeviceId = deviceId;
            Rp1210Standard = rp1210Standard;
            MaxBufferSize = maxBufferSize;
        }

        public Rp1210Adapter(string driverName, string deviceName, short deviceId)
            : this(driverName, deviceName, deviceId, Rp1210StandardType.RP1210B, 4096)
        {
        }

        #region delegates of the RP1210 driver functions
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate short ClientConnectFn(IntPtr hwndClient, short deviceId, string protocol, int sendBuffer, int receiveBuffer, short isAppPacketizingIncomingMsgs);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short ClientDisconnectFn(short clientId);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short SendMessageFn(short clientId, byte[] clientMessage, short messageSize, short notifyStatusOnTx, short blockOnSend);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short ReadMessageFn(short clientId, byte[] apiMessage, short bufferSize, short blockOnRead);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short SendCommandFn(short commandNumber, short clientId, byte[] clientCommand, short messageSize);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate short ReadDetailedVersionFn(short clientId, StringBuilder apiVersionInfo, StringBuilder dllVersionInfo, StringBuilder fwVersionInfo);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate short GetErrorMsgFn(short errorCode, StringBuilder description);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short GetHardwareStatusFn(short clientId, byte[] clientInfo, short infoSize, short blockOnRequest);
        #endregion

        /// <summary>The versions RP1210_ReadDetailedVersion reports.</summary>
        public struct VersionInfo
        {
            public string fpchAPIVersionInfo;
            public string fpchDLLVersionInfo;
            public string fpchFWVersionInfo;
        }

        public string DriverName { get; private set; }

        public string DeviceName { get; private set; }

        public short DeviceId { get; private set; }

        public int MaxBufferSize { get; private set; }

        public Rp1210StandardType Rp1210Standard { get; private set; }

        public short ClientConnect(short deviceId, string protocol, int sendBuffer, int receiveBuffer, short isAppPacketizingIncomingMsgs)
        {
            Tracer.TraceVerboseEntered();
            LoadDriver();
            var result = clientConnect(IntPtr.Zero, deviceId, protocol, sendBuffer, receiveBuffer, isAppPacketizingIncomingMsgs);
            Check(result);
            clientId = result;
            Tracer.TraceVerboseLeaving();
            return result;
        }

        public short ClientDisconnect()
        {
            if (clientDisconnect == null || clientId < 0)
            {
                return RP1210Definitions.ERR_INVALID_CLIENT_ID;
            }

            var result = clientDisconnect(clientId);
            if (result == 0)
            {
                clientId = -1;
            }

            return result;
        }

        public short SendMessage(byte[] clientMessage, short messageSize, short notifyStatusOnTx, short blockOnSend)
        {
            EnsureConnected();
            return Check(sendMessage(clientId, clientMessage, messageSize, notifyStatusOnTx, blockOnSend));
        }

        /// <summary>
        /// Reads one message. When none is there, a polling read (blockOnRead 0) gives an empty array and a blocking
        /// read that timed out gives null, which is how the J1939 engine tells "poll again" from "no data".
        /// </summary>
        public byte[] ReadMessage(short blockOnRead)
        {
            EnsureConnected();
            var buffer = new byte[MaxBufferSize];
            var length = readMessage(clientId, buffer, (short)Math.Min(buffer.Length, short.MaxValue), blockOnRead);
            if (length < 0)
            {
                Check((short)-length);
            }

            if (length <= 0)
            {
                return blockOnRead != 0 ? null : new byte[0];
            }

            var message = new byte[length];
            Array.Copy(buffer, message, message.Length);
            return message;
        }

        public short SendCommand(short commandNumber, byte[] clientCommand, short messageSize)
        {
            EnsureConnected();
            return sendCommand(commandNumber, clientId, clientCommand, messageSize);
        }

        /// <summary>The hardware status block: 16 bytes up to RP1210B, 256 bytes from RP1210C on.</summary>
        public byte[] GetHardwareStatus(short blockOnRequest, Rp1210StandardType standard)
        {
            EnsureConnected();
            var info = new byte[standard == Rp1210StandardType.RP1210C ? 256 : 16];
            Check(getHardwareStatus(clientId, info, (short)info.Length, blockOnRequest));
            return info;
        }

        public VersionInfo ReadDetailedVersion()
        {
            EnsureConnected();
            var api = new StringBuilder(VersionTextSize);
            var dll = new StringBuilder(VersionTextSize);
            var firmware = new StringBuilder(VersionTextSize);
            Check(readDetailedVersion(clientId, api, dll, firmware));
            return new VersionInfo
            {
                fpchAPIVersionInfo = api.ToString(),
                fpchDLLVersionInfo = dll.ToString(),
                fpchFWVersionInfo = firmware.ToString()
            };
        }

        public string GetErrorMsg(short errorCode)
        {
            if (getErrorMsg == null)
            {
                return string.Format("RP1210 error {0}", errorCode);
            }

            var description = new StringBuilder(ErrorTextSize);
            return getErrorMsg(errorCode, description) == 0 ? description.ToString() : string.Format("RP1210 error {0}", errorCode);
        }

        private short Check(short result)
        {
            if (result >= RP1210Definitions.ERR_MIN)
            {
                throw new Rp1210AdapterException(result.ToString(), GetErrorMsg(result));
            }

            return result;
        }

        private void EnsureConnected()
        {
            if (driver == IntPtr.Zero || clientId < 0)
            {
                throw new Rp1210AdapterException(RP1210Definitions.ERR_CLIENT_DISCONNECTED.ToString(), "The RP1210 client is not connected.");
            }
        }

        private void LoadDriver()
        {
            if (driver != IntPtr.Zero)
            {
                return;
            }

            IntPtr handle;
            try
            {
                handle = LoadLibrary(DriverName);
            }
            catch (Exception e)
            {
                throw new Rp1210AdapterException(RP1210Definitions.ERR_LOADING_DLL.ToString(), "The RP1210 driver " + DriverName + " cannot be loaded: " + e.Message);
            }

            if (handle == IntPtr.Zero)
            {
                throw new Rp1210AdapterException(RP1210Definitions.ERR_LOADING_DLL.ToString(), "The RP1210 driver " + DriverName + " was not found.");
            }

            driver = handle;
            clientConnect = Function<ClientConnectFn>("RP1210_ClientConnect");
            clientDisconnect = Function<ClientDisconnectFn>("RP1210_ClientDisconnect");
            sendMessage = Function<SendMessageFn>("RP1210_SendMessage");
            readMessage = Function<ReadMessageFn>("RP1210_ReadMessage");
            sendCommand = Function<SendCommandFn>("RP1210_SendCommand");
            readDetailedVersion = Function<ReadDetailedVersionFn>("RP1210_ReadDetailedVersion");
            getErrorMsg = Function<GetErrorMsgFn>("RP1210_GetErrorMsg");
            getHardwareStatus = Function<GetHardwareStatusFn>("RP1210_GetHardwareStatus");
        }

        private T Function<T>(string name) where T : class
        {
            var address = GetProcAddress(driver, name);
            if (address == IntPtr.Zero)
            {
                throw new Rp1210AdapterException(RP1210Definitions.ERR_LOADING_DLL.ToString(), "The RP1210 driver " + DriverName + " has no " + name + ".");
            }

            return Marshal.GetDelegateForFunctionPointer(address, typeof(T)) as T;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr module, string procName);
    }
}
