/*
 * Permission levels a group can hold: Uknown, Hide, Read and ReadWrite.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    internal enum GroupPermission
    {
        Uknown,
        Hide,
        Read,
        ReadWrite
    }
}
