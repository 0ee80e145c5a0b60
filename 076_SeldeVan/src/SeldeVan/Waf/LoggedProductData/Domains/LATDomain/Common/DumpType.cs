/*
 * Lists the dump kinds passed to SetDumpType and ReportReadout.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common
{
    public enum DumpType
    {
        Automatic,  
        FullDump,
        SelectedDump,
        EmissionLegislationReadout
    }
}
