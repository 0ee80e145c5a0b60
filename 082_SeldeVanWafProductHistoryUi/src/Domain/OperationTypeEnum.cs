namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    /// <summary>
    ///     Type of operation enumeration
    /// </summary>
    internal enum OperationTypeEnum
    {
        /// <summary>
        ///     Test type of operation
        /// </summary>
        Test, 

        /// <summary>
        ///     Routine type of operation
        /// </summary>
        Routine, 

        /// <summary>
        ///     Parameter programming type of operation
        /// </summary>
        ParameterProgramming, 

        /// <summary>
        ///     Software download operation type
        /// </summary>
        SoftwareDownload
    }
}
