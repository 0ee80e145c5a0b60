using System.CodeDom.Compiler;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal enum RelationType
    {
        Minimum = 0,
        Maximum = 1,
        DisplayCondition = 2,
    }
}
