using System.CodeDom.Compiler;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface ITemplateParameterListItem : IParameterValueItem, IBindableToList
    {
        bool ExistsInProduct { get; }
        ValidationResult ValidationResult { get; set; }
        IParameterValueItem BaseParameter { get; }
    }
}
