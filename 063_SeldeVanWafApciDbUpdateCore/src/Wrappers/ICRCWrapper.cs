namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the CrcCalculator class.
    /// </summary>
    public interface ICRCWrapper
    {
        /// <summary>
        /// Computes the specified buffer.
        /// </summary>
        /// <param name="fileStreamWrapper"></param>
        /// <returns></returns>
        int Compute(IFileStreamWrapper fileStreamWrapper);

        bool Validate(int crc, IFileStreamWrapper fileStreamWrapper);
    }
}
