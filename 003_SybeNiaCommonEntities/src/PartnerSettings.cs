/*
 * Holds PartnerSetting objects in an untyped ArrayList and converts the whole list to and from a
 * PartnerSettings XML element. Fill appends one PartnerSetting for each PartnerSetting element
 * found anywhere in the document; each element's OuterXml is parsed again by the PartnerSetting
 * constructor. ToXml concatenates each item's own XML between the root tags.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [CollectionDataContract]
    public sealed class PartnerSettings : ArrayList, IEntity
    {

        /// <summary>
        /// This typed indexer only hides the base getter, while the inherited Add and setter accept
        /// any object. A non-PartnerSetting item makes this cast, and the cast in ToXml, throw
        /// InvalidCastException.
        /// </summary>
        public new PartnerSetting this[int index]
        {
            get
            {
                return (PartnerSetting)base[index];
            }
        }

        public PartnerSettings()
        {

        }

        public PartnerSettings(string xml)
        {
            Clear();
            Fill(xml);
        }

        #region IEntity members

        public string RootElementName
        {
            get
            {
                return "PartnerSettings";
            }
        }

        /// <summary>
        /// Appends without clearing, so calling Fill twice on one instance doubles the list.
        /// </summary>
        public void Fill(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
            }
            catch
            {
                // Any parse failure is rethrown as ApplicationException with a fixed message; the
                // original exception is not attached.
                throw new System.ApplicationException("Xml document parsing error.");
            }

            // GetElementsByTagName searches all depths in document order, so nested PartnerSetting
            // elements are collected as well.
            XmlNodeList nodes = doc.GetElementsByTagName(PartnerSetting.GetRootElementName());

            foreach (XmlNode node in nodes)
            {
                this.Add (new PartnerSetting(node.OuterXml));
            }
            
        }

        public string ToXml()
        {
            string rootTagStart = TagUtils.Start(RootElementName);
            string rootTagEnd = TagUtils.End(RootElementName);
            string resultXmlString = rootTagStart;
            
            // The enumerator moves once before the loop and once after each item, keeping Current
            // on the item at index; an empty list skips the loop and returns only the root tags.
            IEnumerator enumerator = this.GetEnumerator();
            enumerator.Reset();
            enumerator.MoveNext();
            for(int index = 0; index < this.Count; index++)
            {
                PartnerSetting setting = (PartnerSetting)enumerator.Current;
                resultXmlString += setting.ToXml();
                enumerator.MoveNext();
            }

            resultXmlString += rootTagEnd;
            return resultXmlString;
        }
        #endregion IEntity members


    }
}
