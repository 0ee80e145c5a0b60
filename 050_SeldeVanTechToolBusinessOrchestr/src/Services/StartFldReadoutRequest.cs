/*
 * Carries the product for a request to start an FLD readout.
 */
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public class StartFldReadoutRequest
    {
        public Product Product { get; set; }
    }
}
