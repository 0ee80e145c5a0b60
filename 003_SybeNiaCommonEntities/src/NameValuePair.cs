/*
 * Holds one name and value pair that maps to a single XML element whose tag is the name and whose
 * text is the value. Fill reads such an element back, and Clear sets both to null.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [DataContract]
    public class NameValuePair : AbstractEntity
    {
        public NameValuePair()
        {
        }

        public NameValuePair(string name, string aValue) : base()
        {
            Name = name;
            Value = aValue;
        }

        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Name { get; set; }

        #region AbstractEntity members

        public override string RootElementName
        {
            get { return this.Name; }
        }

        public override void Fill(string xml)
        {
            // Null or whitespace-only input leaves the current name and value untouched rather
            // than clearing them.
            if (xml == null || xml.Trim() == "")
                return ;

            XmlDocument doc = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while
            // loading.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNode rootNode = doc.FirstChild;
            this.Name = rootNode.Name;
            this.Value = rootNode.InnerText;
        }

        public override string ToXml()
        {
            // Only the value is passed through XmlUtils.XMLValueEncode; the surrounding tags come
            // from the base class.
            return RootTagStart + XmlUtils.XMLValueEncode(Value) + RootTagEnd;
        }

        public override void Clear()
        {
            Name = null;
            Value = null;
        }

        #endregion



    }
}
