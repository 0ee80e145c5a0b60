namespace SeldeVan.TechTool2.TTRemoval.Managers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Entities;
    using Entities.Procedures;
    using Microsoft.Win32;

    /// <summary>
    /// Reads the procedures of each module from the removal XML shipped beside the dll:
    /// &lt;TTRemoval Version=".."&gt;&lt;Module Name="UninstallTechToolCore"&gt;&lt;UninstallProduct .../&gt;&lt;RemoveFolder .../&gt;
    /// &lt;RemoveRegistryKey .../&gt;&lt;/Module&gt;...&lt;/TTRemoval&gt;; a procedure with Platform="x86" or "x64" is read on that Windows only.
    /// </summary>
    public class XmlManager : IXmlManager
    {
        public const string XmlFileName = "TTRemovalProcedures.xml";

        private readonly string xmlPath;

        public XmlManager()
        {
            xmlPath = Path.Combine(Path.GetDirectoryName(typeof(XmlManager).Assembly.Location), XmlFileName);
        }

        public IEnumerable<IProcedure> GetProceduresFromXML(TTRemovalModule uninstallModule, bool is64BitWindows)
        {
            string platform = is64BitWindows ? "x64" : "x86";
            return XDocument.Load(xmlPath).Root.Elements("Module")
                .Where(module => (string)module.Attribute("Name") == uninstallModule.ToString())
                .Elements()
                .Where(element => element.Attribute("Platform") == null || (string)element.Attribute("Platform") == platform)
                .Select(ToProcedure)
                .ToList();
        }

        public string GetXmlVersion()
        {
            return (string)XDocument.Load(xmlPath).Root.Attribute("Version");
        }

        private static IProcedure ToProcedure(XElement element)
        {
            string description = (string)element.Attribute("Description");
            switch (element.Name.LocalName)
            {
                case "UninstallProduct":
                    return new UninstallProductProcedure(description, (string)element.Attribute("DisplayName"), (string)element.Attribute("ProductCode"));
                case "RemoveFolder":
                    return new RemoveFolderProcedure(description, (string)element.Attribute("Path"));
                case "RemoveRegistryKey":
                    return new RemoveRegistryKeyProcedure(description, (RegistryHive)Enum.Parse(typeof(RegistryHive), (string)element.Attribute("Hive")), (string)element.Attribute("Key"));
                default:
                    throw new InvalidDataException("Unknown procedure in the removal XML: " + element.Name.LocalName);
            }
        }
    }
}
