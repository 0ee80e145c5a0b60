using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// The ECU information popup: the task's ECU information and whether its printout carries the
    /// current work order number.
    /// </summary>
    internal class EcuInformationPopupBaseViewModel
    {
        public EcuInformationViewViewModel EcuInformationViewViewModel { get; set; }

        public bool PrintCurrentWorkOrderNumber { get; set; }
    }
}
