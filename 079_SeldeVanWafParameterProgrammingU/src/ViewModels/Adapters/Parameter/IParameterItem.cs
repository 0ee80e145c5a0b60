using System.CodeDom.Compiler;
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterItem
    {
        string Caption { get; }
        string Code { get; }
        bool IsChanged { get; }
        bool IsValid { get; }
        bool IsReadOnly { get; }
        IParameter Source { get; }
        bool IsConsistent { get; }
        bool IsInRange { get; }
        bool IsRestricted { get; }
        bool IsChassisSpecific { get; }
        ParameterType ParameterType { get; }
        ParameterState ParameterState { get; }
        IEnumerable<IFunctionGroup> FunctionGroups { get; }
        IParameterValue OriginalValue { get; }
        void RefreshOriginalValue();

        void UpdateAuthorization(bool isRestricted, bool isReadOnly);
    }
}
