namespace SeldeVan.Installer.HelperClasses
{
    using System;

    /// <summary>
    /// Helper class to check Bitwise flags.
    /// </summary>
    public static class FlagsHelper
    {
        /// <summary>
        /// Check if the target flags contains the flag
        /// </summary>
        /// <typeparam name="T">Enumeration of the flag beeing checked</typeparam>
        /// <param name="flags">Flags Count instance to be checked</param>
        /// <param name="flag">Flag being checked</param>
        /// <returns>True if set, else False.</returns>
        public static bool IsSet<T>(T flags, T flag)
            where T : struct
        {
            int flagsValue = (int)(object)flags;
            int flagValue = (int)(object)flag;

            return (flagsValue& flagValue) != 0;
        }

        /// <summary>
        /// Adds a flag to a flag count.
        /// </summary>
        /// <typeparam name="T">Enumeration of the flag beeing checked</typeparam>
        /// <param name="flags">Flags Count instance to be modify</param>
        /// <param name="flag">Flag to be added</param>
        public static void Set<T>(ref T flags, T flag)
            where T : struct
        {
            int flagsValue = (int)(object)flags;
            int flagValue = (int)(object)flag;

            flags = (T)(object)(flagsValue | flagValue);
        }

        /// <summary>
        /// Removes a flag from a Flag count.
        /// </summary>
        /// <typeparam name="T">Enumeration of the flag beeing checked</typeparam>
        /// <param name="flags">Flags Count instance</param>
        /// <param name="flag">Flag to be removed</param>
        public static void Unset<T>(ref T flags, T flag)
            where T : struct
        {
            int flagsValue = (int)(object)flags;
            int flagValue = (int)(object)flag;

            flags = (T)(object)(flagsValue & ~flagValue);
        }
    }
}
