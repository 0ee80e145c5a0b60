/*
 * Turns TaskData for one Product into TaskBaseViewModel items, returned as an IEnumerable that
 * callers must materialize if they need a list.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels.Helpers
{
    internal interface ITaskDataViewModelFactory
    {
        IEnumerable<TaskBaseViewModel> CreateFor(IEnumerable<TaskData> tasks, Product product);
    }
}
