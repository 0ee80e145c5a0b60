/*
 * Contract for recording that an engine label was printed.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory
{
    public interface IProductHistoryAdapter
    {
        void LogEngineLabelPrinted();
    }
}
