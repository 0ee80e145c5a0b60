/*
 * Plain holder for engine label text, with every property a string. ProductAdapter.CreateParameter
 * fills most of the properties and leaves Plant, Operator and SwTestCell unset.
 * This part adds Plant, Operator and SwTestCell; the other properties stand in EngineLabelParameter.cs.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public partial class EngineLabelParameter
    {
        public string Plant { get; set; }

        public string Operator { get; set; }
        public string SwTestCell { get; set; }
    }
}
