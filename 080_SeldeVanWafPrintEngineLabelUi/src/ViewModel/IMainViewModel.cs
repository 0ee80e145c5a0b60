/*
 * Main view model contract: a busy flag, plus commands to create a label and to print.
 */
using System.Windows.Input;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;
using SeldeVan.Waf.PrintEngineLabel.Ui.Properties;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel
{
    public interface IMainViewModel
    {
        bool IsBusy { get; }
        ICommand CreateLabelCommand { get; }
        ICommand PrintCommand { get; }
    }
}
