namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    using System;
    using System.IO;

    /// <summary>
    /// Container for version and path of a firmware file.
    /// </summary>
    public class UwaFirmwareFile
    {
        /// <summary>
        /// Gets the version.
        /// </summary>
        public Version Version { get; protected set; }

        /// <summary>
        /// Gets the path.
        /// </summary>
        public string Path { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UwaFirmwareFile"/> class.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="path">The path.</param>
        public UwaFirmwareFile(string version, string path)
        {
            this.Version = new Version(version);
            this.Path = path;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public override string ToString()
        {
            return string.Format("{0} ({1})", this.Version, System.IO.Path.GetFileName(this.Path));
        }
    }
}
