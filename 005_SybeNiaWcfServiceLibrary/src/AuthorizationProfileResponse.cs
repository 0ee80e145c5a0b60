#region Namespaces

using SybeNia.Common.Entities;

#endregion

namespace SybeNiaWcfServiceLibrary
{
}
