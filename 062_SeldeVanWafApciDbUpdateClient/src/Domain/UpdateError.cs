/*
 * Error detail; CentralSystemFault is null when the service sent no fault or an unmapped one.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class UpdateError
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public  CentralSystemFaults? CentralSystemFault { get; set; }
    }
}
