using System.Runtime.InteropServices;

namespace SeldeVan.Installer.HelperClasses
{

    public static class NativeMethod
    {

        // Import SetThreadExecutionState Win32 API and necessary flags
        [DllImport("kernel32.dll")]
        public static extern uint SetThreadExecutionState(uint esFlags);
        public const uint ES_CONTINUOUS = 0x80000000;
        public const uint ES_SYSTEM_REQUIRED = 0x00000001;
        public const uint ES_DISPLAY_REQUIRED = 0x00000002;

        #region Using
        /// <summary>
        /// Prevent system from sleep and monitoring off to display
        /// </summary>
        #endregion
        public static void PreventSleepAndMonitorOff()
        {
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
        }

        #region Using
        /// <summary>
        /// Allow system to sleep
        /// </summary>
        #endregion
        public static void AllowSleep()
        {
            SetThreadExecutionState(ES_CONTINUOUS);

        }
    }

}
