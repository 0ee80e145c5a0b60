/*
 * Factory contract for the two label kinds. Tea2 labels are built from a chassis id and a creation
 * date; Tea2Plus labels are built from a product adapter and a product history adapter.
 */
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads;
using System;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    public interface ILabelFactory
    {                
        /// <param name="chassisId">Used only when created based upon a selection from the Print Dialog</param>
        /// <param name="createDate">Used only when created based upon a selection from the Print Dialog</param>
        ITea2Label CreateTea2Label(string chassisId, DateTime createDate);
        ITea2PlusLabel CreateTea2PlusLabel(IProductAdapter productAdapter, IProductHistoryAdapter sessionLogAdapter);
    }
}
