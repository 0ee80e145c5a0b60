/*
 * Holds the fields of one update request read from an XML document. Parse creates a new
 * configuration dictionary and reads the default namespace of the first element. It binds that
 * namespace to the prefix ns and uses it to select the flag, start revision, two version strings
 * and configuration entries. The seed comes from the optional argument, and code in the same
 * assembly can overwrite it later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext
{
    internal class UpdateRequest
    {
        #region Properties
        
        public ulong UpdateFromRevision { get; private set; }

        public bool IsPreReleaseVerification { get; private set; }

        public IDictionary<string, IList<string>> Configuration { get; private set; }

        public byte[] APCISeed { get; internal set; }

        public String ApciDatabaseVersion { get; private set; }

        public String ApciDataUpdateVersion { get; private set; }

        #endregion

        public void Parse(string apciRequestXml)
        {
            this.Parse(apciRequestXml, null);
        }

        public void Parse(string apciRequestXml, byte[] apciSeed)
        {
            // A new dictionary is created on every call, so parsing the same instance again does
            // not mix in entries from an earlier document.
            this.Configuration = new Dictionary<string, IList<string>>();
            this.APCISeed = apciSeed;

            // DTD processing is prohibited and no resolver is set, so a document that declares a
            // DTD fails here and no external entities are fetched.
            using (StringReader reader = new StringReader(apciRequestXml))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                XPathDocument document = new XPathDocument(xmlReader);
                XPathNavigator navigator = document.CreateNavigator();
                navigator.MoveToFollowing(XPathNodeType.Element);

                // First throws when no namespace with an empty prefix is in scope on the first
                // element.
                string namespaceDeclaration = navigator.GetNamespacesInScope(XmlNamespaceScope.All).First(n => string.IsNullOrEmpty(n.Key)).Value;

                navigator.MoveToRoot();
                XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
                // XPath 1.0 has no default namespace, so the default namespace is bound to the
                // prefix ns for every query below.
                manager.AddNamespace("ns", namespaceDeclaration);

                XPathNavigator root = navigator.SelectSingleNode("ns:ApciDataUpdateRequest", manager);

                XPathNavigator node = root.SelectSingleNode("ns:IsPreReleaseVerification", manager);
                this.IsPreReleaseVerification = node.ValueAsBoolean;

                node = root.SelectSingleNode("ns:UpdateFromRevision", manager);
                // ValueAsLong reads a signed 64-bit value. Convert.ToUInt64 then throws
                // OverflowException for a negative revision such as -1.
                this.UpdateFromRevision = Convert.ToUInt64(node.ValueAsLong);

                node = root.SelectSingleNode("ns:ApciDatabaseVersion", manager);
                this.ApciDatabaseVersion = node.Value;

                node = root.SelectSingleNode("ns:ApciDataUpdateVersion", manager);
                this.ApciDataUpdateVersion = node.Value;

                var configurations = root.SelectSingleNode("ns:Configuration", manager);
                var configurationIterator = configurations.SelectChildren(XPathNodeType.Element);
                while (configurationIterator.MoveNext())
                {
                        // A missing name attribute gives an empty string, so all such entries
                        // share one empty-string key.
                        string configName = configurationIterator.Current.GetAttribute("name", string.Empty);
                        var childIterator = configurationIterator.Current.SelectChildren(XPathNodeType.Element);
                        while (childIterator.MoveNext())
                        {
                            // Only children whose local name is value, in any letter case, are
                            // collected. For example, two value children holding a and b under the
                            // name X give Configuration[X] = [a, b].
                            if (childIterator.Current.LocalName.ToLower().Equals("value"))
                                this.AddConfiguration(configName, childIterator.Current.Value); 
                        }
                }
            }
        }

        private void AddConfiguration(string name, string value)
        {
            // The list is created on the first value for a name, so a repeated name appends to the
            // same list and duplicate values are kept.
            if (!this.Configuration.ContainsKey(name))
                this.Configuration.Add(name, new List<string>());
            this.Configuration[name].Add(value);
        }
    }
}
