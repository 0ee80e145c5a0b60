/*
 * Contract that returns the TechTool and VCads versions as strings.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IApplicationVersion
    {
        string GetTechToolVersion();
        string GetVCadsVersion();
    }
}
