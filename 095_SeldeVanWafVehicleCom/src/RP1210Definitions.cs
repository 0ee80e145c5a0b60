/*
 * Collects the numeric return codes and command numbers used with the RP1210 adapter, so call
 * sites compare and send named values instead of literals.
 */
using SeldeVan.Waf.VehicleCom.Adapter;
using SeldeVan.Waf.VehicleCom.Common.Enums;

namespace SeldeVan.Waf.VehicleCom
{
    /// <summary>
    /// Being internal, these constants are visible only inside this assembly.
    /// </summary>
    internal class RP1210Definitions
    {
        // ===========================================
        // Error Codes & Defines
        // ===========================================
        public const int ERR_NO = 0;

        // Errors
        public const int ERROR_TYPE = 4000;
        /// <summary>
        /// These small codes lie below ERR_MIN, outside the range of adapter error returns, and
        /// share no value with them.
        /// </summary>
        public const int ERR_LOADING_DLL = 1;
        public const int ERR_EOL_NOT_AVAILABLE = 2;

        // Return value ranges

        public const int ERR_MIN = 128;
        /// <summary>
        /// Every short error code below falls between 128 and 162, inside the 128 to 192 bounds.
        /// </summary>
        public const int ERR_MAX = 192;

        /// <summary>
        /// Connection treats any nonzero return as failure. These codes therefore matter only to
        /// code that reports or branches on one specific value, for example through GetErrorMsg.
        /// </summary>
        public const short ERR_DLL_NOT_INITIALIZED = 128;
        public const short ERR_INVALID_CLIENT_ID = 129;
        public const short ERR_CLIENT_ALREADY_CONNECTED = 130;
        public const short ERR_CLIENT_AREA_FULL = 131;
        public const short ERR_FREE_MEMORY = 132;
        public const short ERR_NOT_ENOUGH_MEMORY = 133;
        public const short ERR_INVALID_DEVICE = 134;
        public const short ERR_DEVICE_IN_USE = 135;
        public const short ERR_INVALID_PROTOCOL = 136;
        public const short ERR_TX_QUEUE_FULL = 137;
        public const short ERR_TX_QUEUE_CORRUPT = 138;
        public const short ERR_RX_QUEUE_FULL = 139;
        public const short ERR_RX_QUEUE_CORRUPT = 140;
        public const short ERR_MESSAGE_TOO_LONG = 141;
        public const short ERR_HARDWARE_NOT_RESPONDING = 142;
        public const short ERR_COMMAND_NOT_SUPPORTED = 143;
        public const short ERR_INVALID_COMMAND = 144;
        public const short ERR_TXMESSAGE_STATUS = 145;
        public const short ERR_ADDRESS_NOT_AVAILABLE = 146;
        public const short ERR_CANNOT_SET_PRIORITY = 147;
        public const short ERR_CLIENT_DISCONNECTED = 148;
        public const short ERR_CONNECT_NOT_ALLOWED = 149;
        public const short ERR_CHANGE_MODE_FAILED = 150;
        public const short ERR_BUS_OFF = 151;
        public const short ERR_COULD_NOT_TX_ADDRESS_CLAIMED = 152;
        public const short ERR_ADDRESS_LOST = 153;
        public const short ERR_CODE_NOT_FOUND = 154;
        public const short ERR_BLOCK_NOT_ALLOWED = 155;
        public const short ERR_MULTIPLE_CLIENTS_CONNECTED = 156;
        public const short ERR_ADDRESS_NEVER_CLAIMED = 157;
        public const short ERR_WINDOW_HANDLE_REQUIRED = 158;
        public const short ERR_MESSAGE_NOT_SENT = 159;
        public const short ERR_MAX_NOTIFY_EXCEEDED = 160;
        public const short ERR_MAX_FILTERS_EXCEEDED = 161;
        public const short ERR_HARDWARE_STATUS_CHANGE = 162;

        // ===========================================
        // Command(Send) / Message(Read) Numbers
        // ===========================================
        public const short CMD_RESET_DEVICE = 0;
        /// <summary>
        /// Command numbers are a separate space from the error codes: 0 is the reset command when
        /// sent but success when returned.
        /// </summary>
        public const short CMD_SET_ALL_FILTER_STATES_TO_PASS = 3;
        public const short CMD_SET_MESSAGE_FILTERING_FOR_J1939 = 4;
        public const short CMD_SET_MESSAGE_FILTERING_FOR_CAN = 5;
        public const short CMD_SET_MESSAGE_FILTERING_FOR_J1708 = 7;
        public const short CMD_GENERIC_DRIVER_COMMAND = 14;
        public const short CMD_SET_J1708_MODE = 15;
        /// <summary>
        /// Connection sends this with a one-byte payload of 0 or 1 when it opens.
        /// </summary>
        public const short CMD_SET_ECHO_TRANSMITTED_MESSAGES = 16;
        public const short CMD_SET_ALL_FILTER_STATES_TO_DISCARD = 17;
        public const short CMD_SET_MESSAGE_RECEIVE = 18;
        public const short CMD_PROTECT_J1939_ADDRESS = 19;
        public const short CMD_SET_BROADCAST_LIST_FOR_J1708 = 20;
        public const short CMD_SET_BROADCAST_LIST_FOR_CAN = 21;
        public const short CMD_SET_BROADCAST_LIST_FOR_J1939 = 22;
        /// <summary>
        /// Connection sends this with the two-byte timeout pair built in SetBlockTimeout; RP1210A
        /// adapters never receive it.
        /// </summary>
        public const short CMD_SET_BLOCKING_TIMEOUT = 215;
        public const short CMD_SET_J1708_BAUD = 305;
        /// <summary>
        /// The values in this block are not in ascending order. A new command number must be
        /// checked against every existing one, not only the last.
        /// </summary>
        public const short CMD_SET_J1708_FILTER_TYPE = 24;
        public const short CMD_SET_J1939_FILTER_TYPE = 25;
        public const short CMD_SET_CAN_FILTER_TYPE = 26;
    }
}
