/*
 * A freeze frame that also carries an array of values for printing.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class PrintableMultiValueFreezeFrame : FreezeFrame
    {
        public string[] Values { get; set; }
    }
}
