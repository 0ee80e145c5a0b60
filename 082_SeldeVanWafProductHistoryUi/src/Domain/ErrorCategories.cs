/*
 * Enumerates error categories; the values follow declaration order, from InputFileError at 0 to
 * General at 5.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    /// <summary>
    /// Enumeration of possible error categories
    /// </summary>
    internal enum ErrorCategories
    {
        InputFileError,

        CommunicationError,

        MissingFileError,

        ServiceError,

        VcadsError,

        General
    }
}
