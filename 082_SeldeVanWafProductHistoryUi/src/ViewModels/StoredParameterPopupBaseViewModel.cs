/*
 * Pairs a stored-parameter view model with a flag for printing the current work order number.
 */
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class StoredParameterPopupBaseViewModel
    {
        public StoredParameterViewModel StoredParameterViewModel { get; set; }

        public bool PrintCurrentWorkOrderNumber { get; set; }
    }
}
