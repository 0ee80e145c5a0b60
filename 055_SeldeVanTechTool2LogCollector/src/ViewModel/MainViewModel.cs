using System;
using System.Windows;

namespace SeldeVan.TechTool2.LogCollector.ViewModel
{
    public interface IMainViewModel : IDisposable
    {
        Window CurrentWindow { get; set; }
    }

    /// <summary>
    /// View model of the log collector views: the window that hosts them, released when that window closes.
    /// </summary>
    public class MainViewModel : IMainViewModel
    {
        public Window CurrentWindow { get; set; }

        public void Dispose()
        {
            CurrentWindow = null;
        }
    }
}
