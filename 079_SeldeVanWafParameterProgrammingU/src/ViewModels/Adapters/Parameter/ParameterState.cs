using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
using System;
using System.CodeDom.Compiler;
using SeldeVan.Baf.Ui.Common.Attributes;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [Flags]
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal enum ParameterState
    {
        None = 0,
        [LocalizableDescription("strInconsistent", typeof(UiTexts))]
        Inconsistent = 2,
        [LocalizableDescription("strOutOfRange", typeof(UiTexts))]
        OutOfRange = 4,
        [LocalizableDescription("strChanged", typeof(UiTexts))]
        Changed = 1,
        [LocalizableDescription("strReadOnly", typeof(UiTexts))]
        ReadOnly = 8,
    }
}
