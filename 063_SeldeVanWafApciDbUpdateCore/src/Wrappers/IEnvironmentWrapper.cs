using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the System.Environment class.
    /// </summary>
    public interface IEnvironmentWrapper
    {
        /// <summary>
        /// Gets the path to the specified system special folder.
        /// </summary>
        /// <param name="specialFolder"></param>
        /// <returns></returns>
        string GetFolderPath(Environment.SpecialFolder specialFolder);
    }
}
