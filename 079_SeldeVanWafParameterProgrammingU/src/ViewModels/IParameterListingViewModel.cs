using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterListingViewModel : INotifyPropertyChanged
    {
        bool IsReadOnly { set; }
        IEnumerable<IBindableToList> Parameters { get; set; }
        IParameterActionViewModel ParameterActionViewModel { get; }
    }
}
