/*
 * Wraps an observable list of corrupted tasks so a view can bind to it and see items added or
 * removed.
 */
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using System.Collections.ObjectModel;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels {
    class CorruptedTasksViewModel : NotifyPropertyChanged {
        /// <summary>
        /// The caller's collection is kept as is, so later changes made through it reach the view.
        /// </summary>
        public CorruptedTasksViewModel(ObservableCollection<CorruptedTask> corruptedTaskList) {
            CorruptedTaskList = corruptedTaskList;
        }
        public ObservableCollection<CorruptedTask> CorruptedTaskList { get; set; }
    }
}
