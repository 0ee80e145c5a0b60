using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
using System.CodeDom.Compiler;
using SeldeVan.Baf.Ui.Common.Attributes;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal enum ParameterType
    {
        [LocalizableDescription("strParameterTypeCustomer", typeof(UiTexts))]
        Customer = 0,
        [LocalizableDescription("strParameterTypeVehicle", typeof(UiTexts))]
        Product = 1,
        [LocalizableDescription("strParameterTypeConfiguration", typeof(UiTexts))]
        Configuration = 2,
        [LocalizableDescription("strParameterTypeLog", typeof(UiTexts))]
        Log = 3,
    }
}
