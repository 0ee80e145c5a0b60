/*
 * The base of this service's error codes (ParametersNotProvidedExpired, Unknown): a code, its
 * description and the service it comes from, which the Error data contract copies.
 */
namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    public class BaseErrorCode
    {
        public int Code { get; set; }

        public string Description { get; set; }

        public string Source { get; set; }
    }
}
