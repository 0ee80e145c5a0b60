using System.Diagnostics;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the System.Diagnostics.Process class.
    /// </summary>
    public interface IProcessWrapper
    {
        /// <summary>
        /// Creates new Process component for each process resource on the local computer that has the specified process name.
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        Process GetProcessesByName(string processName);
    }
}
