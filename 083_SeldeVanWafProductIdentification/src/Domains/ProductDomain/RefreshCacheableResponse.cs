/*
 * Immutable pair of an active fault code count and engine hours, both fixed at construction
 * without range checks.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain {
    public class RefreshCacheableResponse {
        public RefreshCacheableResponse(int activeFaultcodesCount, double engineHours) {
            ActiveFaultcodesCount = activeFaultcodesCount;
            EngineHours = engineHours;
        }

        public int ActiveFaultcodesCount {
            get; private set;
        }

        public double EngineHours {
            get; private set;
        }
    }
}
