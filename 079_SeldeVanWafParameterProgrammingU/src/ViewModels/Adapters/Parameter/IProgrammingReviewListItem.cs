using System.CodeDom.Compiler;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IProgrammingReviewListItem : IBindableToList, IParameterValueItem
    {
        string CommercialPartNumber { get; }
        bool IsChargeable { get; }
    }
}
