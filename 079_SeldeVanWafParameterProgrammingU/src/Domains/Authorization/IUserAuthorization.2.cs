using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    internal interface IUserAuthorization
    {
        string UserId { get; }
        bool IsDeveloper { get; }
        bool IsDesign { get; }
        ParameterPermission CustomerParameterPermission { get; }
        ParameterPermission ProductParameterPermission { get; }
        bool HasGeneralReadWritePermission { get; }
        bool RequiresPassword { get; }
        bool IsPasswordAdmin { get; }
        bool CanProgramOffline { get; }
        ParameterPermission GetParameterPermission(string parameterCode);
    }
}
