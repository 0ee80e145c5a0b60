using System.CodeDom.Compiler;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterNodeListItem : IBindableToList
    {
        INode Node { get; }
        IParameterListItem Parameter { get; }
    }
}
