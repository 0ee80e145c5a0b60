/*
 * One OBD monitor row with its availability, status and whether it runs continuously.
 */
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class ObdDataItem
    {
        public string Monitor { get; set; }
        public string Availability { get; set; }
        public string Status { get; set; }
        public bool IsContinuous { get; set; }
        public string IsContinuousText
        {
            // The yes/no text comes from the UiTexts resources rather than from the bool itself.
            get { return IsContinuous ? UiTexts.strYes : UiTexts.strNo; }
        }
    }
}
