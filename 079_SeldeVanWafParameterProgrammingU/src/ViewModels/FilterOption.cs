using System.CodeDom.Compiler;
using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Baf.Ui.Common.Attributes;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    public enum FilterOption
    {
        [LocalizableDescription("hdrParameterNodeName", typeof(UiTexts))]
        Node,
        [LocalizableDescription("hdrFunctionGroup", typeof(UiTexts))]
        FunctionGroup,
    }
}
