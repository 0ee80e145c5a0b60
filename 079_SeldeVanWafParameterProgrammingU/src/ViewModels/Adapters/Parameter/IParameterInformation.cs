using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterInformation : IParameterValueItem
    {
        string Description { get; }
        IEnumerable<INode> Nodes { get; }
        IEnumerable<IRelationListItem> Relations { get; }
    }
}
