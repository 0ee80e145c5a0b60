#region Namespaces


#endregion

namespace SybeNiaWcfServiceLibrary
{
}
