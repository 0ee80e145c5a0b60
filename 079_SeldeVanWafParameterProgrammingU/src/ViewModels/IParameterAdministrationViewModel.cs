using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Views;
using System;
using System.Threading.Tasks;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    public enum OperationMode
    {
        Simulator = 1,
        View = 0,
        Edit = 2
    }

    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterAdministrationViewModel : INotifyPropertyChanged, IViewModel, IDisposable
    {
        ICommand ReviewInvalidParametersCommand { get; }
        ICommand AdministrateTemplatesCommand { get; }
        ICommand StartProgrammingCommand { get; }
        ICommand StoreParameterValuesCommand { get; }
        InlineMessage InlineMessage { get; }
        bool IsReadOnly { get; }
        bool ContainsInvalidParameters { get; }
        bool IsReading { get; }
        ObservableCollection<IParameterItem> AllParameters { get; }
        string OperationId { get; set; }
        bool IsSimulatedMode { get; }
        ICommand ExitCommand { get; }
        Action CloseAction { get; set; }
        bool IsEditMode { get; }

        void AdministrateTemplates();
        void ReviewInvalidParameters();
        void StartProgramming();
        void StoreParameterValues(IEnumerable<IBindableToList> parametersToStore);
        System.Threading.Tasks.Task ReadParametersAsync(OperationMode mode);
    }
}
