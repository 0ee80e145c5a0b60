/*
 * Names an extension by Id and lists the IComponents groups it contains.
 */
using System.Collections.Generic;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IExtension
    {
        string Id { get; set; }
        List<IComponents> Extensions { get; set; }
    }
}
