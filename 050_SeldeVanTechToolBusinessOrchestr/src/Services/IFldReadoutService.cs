/*
 * Declares a service that starts an Fld readout for a product and returns an ErrorContainer.
 */
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public interface IFldReadoutService
    {
        ErrorContainer StartFldReadout(Product product);
    }
}
