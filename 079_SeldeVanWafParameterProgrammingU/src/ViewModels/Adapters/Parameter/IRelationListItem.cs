using System.CodeDom.Compiler;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IRelationListItem : IBindableToList
    {
        IParameterListItem Parameter { get; }
        RelationType RelationType { get; }
    }
}
