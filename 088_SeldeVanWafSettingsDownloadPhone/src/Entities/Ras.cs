/*
 * The Remote Access Service API (rasapi32.dll, Unicode entry points) as DialUpManager calls it:
 * validate, delete and create phonebook entries. The RASENTRY layout is the one of Windows XP and
 * later (WINVER 0x501); later Windows versions report a larger size through RasGetEntryProperties,
 * which the caller puts in dwSize.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Entities
{
    internal static class Ras
    {
        private const string RASAPI32 = "rasapi32.dll";

        private const int RAS_MaxAreaCode = 10;
        private const int RAS_MaxPhoneNumber = 128;
        private const int RAS_MaxDeviceType = 16;
        private const int RAS_MaxDeviceName = 128;
        private const int RAS_MaxPadType = 32;
        private const int RAS_MaxX25Address = 200;
        private const int RAS_MaxFacilities = 200;
        private const int RAS_MaxUserData = 200;
        private const int RAS_MaxDnsSuffix = 256;
        private const int RAS_MaxEntryName = 256;
        private const int MAX_PATH = 260;

        public const uint ERROR_SUCCESS = 0;
        public const uint ERROR_INVALID_PARAMETER = 87;
        public const uint ERROR_ALREADY_EXISTS = 183;
        public const uint ERROR_BUFFER_TOO_SMALL = 603;

        public const int FP_Ppp = 0x00000001;

        public const int RASNP_NetBEUI = 0x00000001;
        public const int RASNP_Ipx = 0x00000002;
        public const int RASNP_Ip = 0x00000004;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct _RASENTRY
        {
            public int dwSize;
            public uint dwfOptions;
            public int dwCountryID;
            public int dwCountryCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxAreaCode + 1)]
            public string szAreaCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxPhoneNumber + 1)]
            public string szLocalPhoneNumber;
            public int dwAlternateOffset;
            public int ipaddr;
            public int ipaddrDns;
            public int ipaddrDnsAlt;
            public int ipaddrWins;
            public int ipaddrWinsAlt;
            public int dwFrameSize;
            public int dwfNetProtocols;
            public int dwFramingProtocol;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szScript;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szAutodialDll;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szAutodialFunc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxDeviceType + 1)]
            public string szDeviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxDeviceName + 1)]
            public string szDeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxPadType + 1)]
            public string szX25PadType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxX25Address + 1)]
            public string szX25Address;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxFacilities + 1)]
            public string szX25Facilities;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxUserData + 1)]
            public string szX25UserData;
            public int dwChannels;
            public int dwReserved1;
            public int dwReserved2;
            public int dwSubEntries;
            public int dwDialMode;
            public int dwDialExtraPercent;
            public int dwDialExtraSampleSeconds;
            public int dwHangUpExtraPercent;
            public int dwHangUpExtraSampleSeconds;
            public int dwIdleDisconnectSeconds;
            public int dwType;
            public int dwEncryptionType;
            public int dwCustomAuthKey;
            public Guid guidId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szCustomDialDll;
            public int dwVpnStrategy;
            public int dwfOptions2;
            public int dwfOptions3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxDnsSuffix)]
            public string szDnsSuffix;
            public int dwTcpWindowSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szPrerequisitePbk;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RAS_MaxEntryName + 1)]
            public string szPrerequisiteEntry;
            public int dwRedialCount;
            public int dwRedialPause;
        }

        [DllImport(RASAPI32, CharSet = CharSet.Unicode, EntryPoint = "RasValidateEntryNameW")]
        public static extern uint RasValidateEntryName(string lpszPhonebook, string lpszEntry);

        [DllImport(RASAPI32, CharSet = CharSet.Unicode, EntryPoint = "RasDeleteEntryW")]
        public static extern uint RasDeleteEntry(string lpszPhonebook, string lpszEntry);

        [DllImport(RASAPI32, CharSet = CharSet.Unicode, EntryPoint = "RasGetEntryPropertiesW")]
        public static extern uint RasGetEntryProperties(string lpszPhonebook, string lpszEntry, IntPtr lpRasEntry, ref int lpdwEntryInfoSize, int lpbDeviceInfo, int lpdwDeviceInfoSize);

        [DllImport(RASAPI32, CharSet = CharSet.Unicode, EntryPoint = "RasSetEntryPropertiesW")]
        public static extern uint RasSetEntryProperties(string lpszPhonebook, string lpszEntry, IntPtr lpRasEntry, int dwEntryInfoSize, int lpbDeviceInfo, int dwDeviceInfoSize);
    }
}
