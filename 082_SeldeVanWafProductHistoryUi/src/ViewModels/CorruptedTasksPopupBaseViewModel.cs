/*
 * Holds the corrupted-tasks view model that a popup can bind to, exposed as a settable property.
 */
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels {
    class CorruptedTasksPopupBaseViewModel {
        public CorruptedTasksViewModel CorruptedTasksViewModel { get; set; }
    }
}
