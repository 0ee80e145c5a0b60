namespace SeldeVan.Waf.Utility.Shared.Helpers
{
    using System.Diagnostics;

    /// <summary>
    /// The process starter.
    /// </summary>
    public class ProcessStarter : IProcessStarter
    {
        /// <summary>
        /// Starts the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>The <see cref="Process"/>.</returns>
        public Process Start(string path)
        {
            return Process.Start(path);
        }
    }
}
