/*
 * Plain error record pairing a numeric code with its message text.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal class DatabaseUpdateError
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
