using System.CodeDom.Compiler;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterActionViewModel
    {
        ICommand DisplayParameterDetailsCommand { get; }
        ICommand DisplayComplexParameterCommand { get; }
        ICommand DisplayInconsistentParameterCommand { get; }
        bool IsContainerReadOnly { get; set; }
        ICommand ChangePasswordCommand { get; }
        
        void DisplayParameterDetails(IParameterValueItem parameter);
        void DisplayComplexParameter(IParameterValueItem complexParameter);
        void DisplayInconsistentParameter(IParameterValueItem inconsistentParameter);
        bool Validate(IParameterValue parameterItem);
    }
}
