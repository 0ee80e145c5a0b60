namespace SeldeVan.Baf.Utility.Utilities
{
    public interface ICheckSumHandler
    {
        /// <summary>
        /// Gets a checksum string for the file at the given path.
        /// </summary>
        /// <param name="filePath">Path of the file to create a checksum for.</param>
        /// <returns>Checksum as a string.</returns>
        string GetChecksum(string filePath);

        /// <summary>
        /// Calculates a checksum for the specified file and 
        /// compares the result to the expected checksum.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="expected">The expected checksum.</param>
        /// <returns>Returns bool indicating if calculated checksum matches the expected checksum.</returns>
        bool ValidateChecksum(string filePath, string expected);
    }
}
