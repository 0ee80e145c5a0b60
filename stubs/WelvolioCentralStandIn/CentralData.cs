// Stand-in for Welvolio Central's authorization server (AuthService.asmx): the data it answers from, read from
// WelvolioCentralData.xml. Clients (machine client ids) are assigned to partners; a partner holds its profile,
// settings, business areas and users in the AuthService wire types, its current SyncId and user category matrix.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;

namespace WelvolioCentralStandIn
{
    [XmlRoot("WelvolioCentralData", Namespace = CentralData.TypesNamespace)]
    public class CentralData
    {
        public const string TypesNamespace = "http://central.example/service/AuthService";

        [XmlElement("Client")]
        public List<ClientEntry> Clients = new List<ClientEntry>();

        [XmlElement("PartnerData")]
        public List<PartnerEntry> Partners = new List<PartnerEntry>();

        [XmlElement("ApciPlusPassword")]
        public List<ApciPlusPasswordEntry> ApciPlusPasswords = new List<ApciPlusPasswordEntry>();

        [XmlElement("NavStructure")]
        public List<NavStructureEntry> NavStructures = new List<NavStructureEntry>();

        public static CentralData Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (CentralData)new XmlSerializer(typeof(CentralData)).Deserialize(stream);
            }
        }
    }

    [XmlType(Namespace = CentralData.TypesNamespace)]
    public class ClientEntry
    {
        [XmlAttribute] public string Id;
        [XmlAttribute] public string PartnerId;
        [XmlAttribute] public string MainBusinessArea;
    }

    [XmlType(Namespace = CentralData.TypesNamespace)]
    public class PartnerEntry
    {
        [XmlAttribute] public string SyncId;
        public string UserCategoryMatrix;
        public Partner Partner;
    }

    [XmlType(Namespace = CentralData.TypesNamespace)]
    public class ApciPlusPasswordEntry
    {
        [XmlAttribute] public DatabaseType DatabaseType;
        [XmlAttribute] public string DatabaseVersion;
        [XmlText] public string Password;
    }

    [XmlType(Namespace = CentralData.TypesNamespace)]
    public class NavStructureEntry
    {
        [XmlAttribute] public string Version;
        [XmlText] public string Xml;
    }
}
