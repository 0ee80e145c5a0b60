using System.CodeDom.Compiler;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface INode
    {
        string Name { get; }
        string Code { get; }
        string ShortName { get; }
        string FullName { get; }
    }
}
