/*
 * Pairs the before and after states of one node and gives a single description for it, with "-" as
 * the fallback.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    public class AffectedNodeInformation
    {
        /// <summary>
        /// Before wins whenever it is set, even if its description is null. After is read only when
        /// Before is null, and "-" covers every missing value.
        /// </summary>
        public string AffectedEcuDescription
        {
            get
            {
                if (Before != null)
                {
                    return Before.EcuDescription ?? "-";                    
                }
                if (After != null)
                {
                    return After.EcuDescription ?? "-";
                }
                return "-";
            }
        }

        public AffectedNode Before { get; set; }
        public AffectedNode After { get; set; }
    }
}
