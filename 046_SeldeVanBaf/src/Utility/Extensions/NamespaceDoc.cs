using System.Runtime.CompilerServices;

namespace SeldeVan.Baf.Utility.Extensions
{
    /// <summary>Extensions to guarantee uniform behavior accross Baf components</summary>
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
