namespace SeldeVan.Baf.Utility.Tracing
{
    using System;
    using System.IO;
    using log4net.Util;
    using static System.Environment;

    /// <summary>
    /// Used by the log4net configurator to determine the app for the logging files.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    public class SpecialFolderPatternConverter : PatternConverter
    {
        /// <summary>
        /// Convert the pattern to the rendered message.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="state">The state.</param>
        protected override void Convert(TextWriter writer, object state)
        {
            SpecialFolder folderPath = (SpecialFolder)Enum.Parse(typeof(SpecialFolder), this.Option, true);

            writer.Write(GetFolderPath(folderPath));
        }
    }
}
