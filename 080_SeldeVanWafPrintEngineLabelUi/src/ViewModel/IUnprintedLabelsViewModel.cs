/*
 * View model contract for choosing unprinted labels to print. It holds the full list, the selected
 * subset, a default-printer-settings switch, a print command and a settable label factory.
 */
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel
{
    public interface IUnprintedLabelsViewModel
    {
        IList<ILabel> Labels { get; }
        IList<ILabel> SelectedLabels { get; }
        bool UseDefaultPrinterSettings { get; set; }
        ICommand PrintCommand { get; }
        ILabelFactory LabelFactory { get; set; }

        void Print();
    }
}
