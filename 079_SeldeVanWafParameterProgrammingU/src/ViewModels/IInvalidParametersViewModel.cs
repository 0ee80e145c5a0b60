using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IInvalidParametersViewModel : IViewModel, INotifyPropertyChanged
    {
        bool ContainsInconsistentParameters { get; }
        bool ContainsOutOfRangeParameters { get; }
        
        IEnumerable<IInconsistentParameter> InconsistentParameters { get; }
        IEnumerable<IParameterListItem> OutOfRangeParameters { get; }
    }
}
