using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    internal delegate void TemplateChangedEventHandler(ITemplate template);

    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IEditTemplateViewModel : IViewModel, INotifyPropertyChanged
    {
        event TemplateChangedEventHandler EditCancelled;
        event TemplateChangedEventHandler EditCommitted;

        ICommand SaveTemplateCommand { get; }
        ICommand AddParameterToTemplateCommand { get; }
        ICommand RemoveParameterFromTemplateCommand { get; }
        ObservableCollection<IParameterItem> AvailableParameters { get; }
        bool RemovedChassisSpecificParameters { get; }
        ICommand AddAllParametersToTemplateCommand { get; }
        ICommand RemoveAllParametersFromTemplateCommand { get; }
        ITemplate Template { get; }

        void AddParameterToTemplate(IParameterItem parameter);
        void RemoveParameterFromTemplate(ITemplateParameterListItem parameter);
        void SaveTemplate();
        bool TryClose();
        void AddAllParametersToTemplate();
        void RemoveAllParametersFromTemplate();
    }
}
