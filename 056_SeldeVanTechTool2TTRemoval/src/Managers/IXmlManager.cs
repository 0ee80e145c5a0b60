/*
 * Defines how removal procedures for a given module and Windows bitness are read from XML, and how
 * the XML version is reported.
 */
namespace SeldeVan.TechTool2.TTRemoval.Managers
{
    using System.Collections.Generic;
    using Entities;
    using Entities.Procedures;

    public interface IXmlManager
    {
        IEnumerable<IProcedure> GetProceduresFromXML(TTRemovalModule uninstallModule, bool is64BitWindows);

        string GetXmlVersion();
    }
}
