using System.CodeDom.Compiler;
using System.ComponentModel;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterDetailViewModel : IViewModel, INotifyPropertyChanged
    {
        IParameterActionViewModel ParameterActionViewModel { get; }
        IParameterInformation Parameter { get; }
    }
}
