using System.CodeDom.Compiler;
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IInconsistentParameter : IParameterItem
    {
        IEnumerable<IParameterNodeListItem> ParameterNodes { get; }
    }
}
