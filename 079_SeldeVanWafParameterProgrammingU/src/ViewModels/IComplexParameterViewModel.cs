using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IComplexParameterViewModel : IViewModel, INotifyPropertyChanged
    {
        Action CloseAction { get; set; }
        ICommand ConfirmChangesCommand { get; }
        IParameterActionViewModel ParameterActionViewModel { get; }
        IParameterValueItem Parameter { get; }
        void CancelChanges();
    }
}
