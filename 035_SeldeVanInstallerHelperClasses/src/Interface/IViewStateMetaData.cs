using System.ComponentModel;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    /// <summary>
    /// Metadata with an Order whose declared default is int.MaxValue.
    /// </summary>
    public interface IViewStateMetaData
    {
        [DefaultValue(int.MaxValue)]
        int Order { get; }
    }
}
