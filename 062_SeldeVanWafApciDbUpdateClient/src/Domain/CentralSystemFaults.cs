/*
 * Fault codes with explicit values 600 to 604; ExtensionMethods maps the service's faults to these
 * by name, not by number.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public enum CentralSystemFaults
    {
        ApciUnsupportedDb = 600,
        CommunicationError = 601,
        DataError = 602,
        DefaultError = 603,
        UnsupportedCallerVersion = 604
    }
}
