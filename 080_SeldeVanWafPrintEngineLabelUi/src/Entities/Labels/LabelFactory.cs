/*
 * Creates the two label kinds after checking their inputs, so callers get an argument exception
 * rather than a label built from missing data.
 */
using System;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    /// <summary>
    /// This class provides you with a factory pattern for labels.
    /// </summary>
    public class LabelFactory : ILabelFactory
    {
        /// <summary>
        /// Creates a Tea2Label.
        /// </summary>
        /// <param name="chassisId"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public ITea2Label CreateTea2Label(string chassisId, DateTime createDate)
        {
            // A null id becomes an empty string before trimming, so null, empty and
            // whitespace-only ids such as three spaces all fail the check.
            if (string.IsNullOrEmpty(chassisId == null ? string.Empty : chassisId.Trim()))
            {
                throw new ArgumentException("Cannot be empty", "chassisId");
            }

            var result = new Tea2Label(chassisId, createDate);
            return result;
        }

        /// <summary>
        /// Creates a Tea2PlusLabel.
        /// </summary>
        /// <param name="productAdapter"></param>
        /// <param name="sessionLogAdapter"></param>
        /// <returns></returns>
        public ITea2PlusLabel CreateTea2PlusLabel(IProductAdapter productAdapter, IProductHistoryAdapter sessionLogAdapter)
        {
            // Both adapters go into the new label, and the checks fail before any label is
            // created.
            if (productAdapter == null) throw new ArgumentNullException("productAdapter");
            if (sessionLogAdapter == null) throw new ArgumentNullException("sessionLogAdapter");
            
            var result = new Tea2PlusLabel(productAdapter, sessionLogAdapter);
            return result;
        }
    }
}
