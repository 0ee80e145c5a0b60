/*
 * Represents a partner's profile as seven properties and converts it to and from a flat XML
 * element named PartnerProfile. ToXml builds its tag strings through InitTagValues and writes
 * every property in a fixed order. Fill parses the first PartnerProfile element and assigns its
 * children by element name. The xml constructor runs Clear before Fill, so properties whose
 * elements are missing keep their defaults.
 */
using System.Xml;
using System.Text;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [DataContract]
    public class PartnerProfile : AbstractEntity
    {
        /// <summary>
        /// Opening and closing tag strings for each property stay null until InitTagValues runs;
        /// ToXml calls it before using any of them.
        /// </summary>
        private string TAG_PARTNER_ID = null;
        private string TAG_PARTNER_ID_END = null;

        private string TAG_PARTNER_NAME = null;
        private string TAG_PARTNER_NAME_END = null;

        private string TAG_PARTNER_STATUS = null;
        private string TAG_PARTNER_STATUS_END = null;

        private string TAG_COUNTRY_CODE = null;
        private string TAG_COUNTRY_CODE_END = null;

        private string TAG_MAIN_BUSINESS_AREA = null;
        private string TAG_MAIN_BUSINESS_AREA_END = null;

        private string TAG_TDI_MARKET = null;
        private string TAG_TDI_MARKET_END = null;

        private string TAG_TDI_DEALER_NUMBER = null;
        private string TAG_TDI_DEALER_NUMBER_END = null;

        /// <summary>
        /// These element names drive both Fill's switch and the tags built in InitTagValues, so
        /// renaming one changes reading and writing together.
        /// </summary>
        private const string PARTNER_ID = "PartnerId";
        private const string PARTNER_NAME = "PartnerName";
        private const string PARTNER_STATUS = "PartnerStatus";
        private const string COUNTRY_CODE = "CountryCode";
        private const string MAIN_BUSINESS_AREA = "MainBusinessArea";
        private const string TDI_MARKET = "TdiMarket";
        private const string TDI_DEALER_NUMBER = "TdiDealerNumber";

        public PartnerProfile()
        {
        }

        /// <summary>
        /// Sets all seven properties directly, without parsing any XML.
        /// </summary>
        public PartnerProfile(string partnerId, string partnerName, string partnerStatus, string countryCode, string mainBusinessArea, int tdiMarket, string tdiDealerNumber)
        {
            PartnerId = partnerId;
            PartnerName = partnerName;
            PartnerStatus = partnerStatus;
            CountryCode = countryCode;
            MainBusinessArea = mainBusinessArea;
            TdiMarket = tdiMarket;
            TdiDealerNumber = tdiDealerNumber;
        }

        /// <summary>
        /// After Clear, any element absent from the xml leaves its property at null, or at 0 for
        /// TdiMarket.
        /// </summary>
        public PartnerProfile(string xml)
        {
            Clear();
            Fill(xml);
        }
        [DataMember]
        public string PartnerId { get; set; }
        [DataMember]
        public string PartnerName { get; set; }
        [DataMember]
        public string PartnerStatus { get; set; }
        [DataMember]
        public string CountryCode { get; set; }
        [DataMember]
        public string MainBusinessArea { get; set; }
        [DataMember]
        public int TdiMarket { get; set; }
        [DataMember]
        public string TdiDealerNumber { get; set; }

        /// <summary>
        /// Builds each start and end tag through TagUtils from the element-name constants; ToXml
        /// calls it at the start of every run.
        /// </summary>
        private void InitTagValues()
        {
            TAG_PARTNER_ID = TagUtils.Start(PARTNER_ID);
            TAG_PARTNER_ID_END = TagUtils.End(PARTNER_ID);

            TAG_PARTNER_NAME = TagUtils.Start(PARTNER_NAME);
            TAG_PARTNER_NAME_END = TagUtils.End(PARTNER_NAME);

            TAG_PARTNER_STATUS = TagUtils.Start(PARTNER_STATUS);
            TAG_PARTNER_STATUS_END = TagUtils.End(PARTNER_STATUS);

            TAG_COUNTRY_CODE = TagUtils.Start(COUNTRY_CODE);
            TAG_COUNTRY_CODE_END = TagUtils.End(COUNTRY_CODE);

            TAG_MAIN_BUSINESS_AREA = TagUtils.Start(MAIN_BUSINESS_AREA);
            TAG_MAIN_BUSINESS_AREA_END = TagUtils.End(MAIN_BUSINESS_AREA);

            TAG_TDI_MARKET = TagUtils.Start(TDI_MARKET);
            TAG_TDI_MARKET_END = TagUtils.End(TDI_MARKET);

            TAG_TDI_DEALER_NUMBER = TagUtils.Start(TDI_DEALER_NUMBER);
            TAG_TDI_DEALER_NUMBER_END = TagUtils.End(TDI_DEALER_NUMBER);
        }

        #region AbstractEntity members

        public override string RootElementName
        {
            get { return "PartnerProfile"; }
        }

        /// <summary>
        /// Loads the whole string and reads the first PartnerProfile element at any depth. The
        /// document must contain that element: otherwise Item(0) returns null and reading
        /// ChildNodes throws. Null xml makes LoadXml throw.
        /// </summary>
        public sealed override void Fill(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNodeList nodes = doc.GetElementsByTagName(RootElementName);

            // ChildNodes can include non-element nodes; names such as #text match no case and fall
            // through to the default.
            nodes = nodes.Item(0).ChildNodes;
            foreach (XmlNode node in nodes)
            {
                // Children are matched by exact, case-sensitive name; unknown elements are
                // ignored, and a repeated element overwrites the earlier value.
                switch (node.Name)
                {
                    case PARTNER_ID:
                        this.PartnerId = node.InnerText;
                        break;
                    case PARTNER_NAME:
                        this.PartnerName = node.InnerText;
                        break;
                    case PARTNER_STATUS:
                        this.PartnerStatus = node.InnerText;
                        break;
                    case COUNTRY_CODE:
                        this.CountryCode = node.InnerText;
                        break;
                    case MAIN_BUSINESS_AREA:
                        this.MainBusinessArea = node.InnerText;
                        break;
                    case TDI_MARKET:
                        // For example, the text 42 sets 42; empty or non-numeric text makes
                        // int.Parse throw FormatException, and values beyond the Int32 range throw
                        // OverflowException.
                        this.TdiMarket = int.Parse(node.InnerText);
                        break;
                    case TDI_DEALER_NUMBER:
                        this.TdiDealerNumber = node.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only PartnerName is escaped. The other strings are appended verbatim, so any markup
        /// characters in them end up in the output as they are.
        /// </summary>
        public override string ToXml()
        {
            InitTagValues();

            StringBuilder sb = new StringBuilder();
            sb.Append(RootTagStart);

            sb.Append(TAG_PARTNER_ID);
            // A null string appends nothing and produces an empty element; Fill later reads that
            // element back as an empty string, not null.
            sb.Append(this.PartnerId);
            sb.Append(TAG_PARTNER_ID_END);

            sb.Append(TAG_PARTNER_NAME);
            sb.Append(XmlUtils.XMLValueEncode(this.PartnerName));
            sb.Append(TAG_PARTNER_NAME_END);

            sb.Append(TAG_PARTNER_STATUS);
            sb.Append(this.PartnerStatus);
            sb.Append(TAG_PARTNER_STATUS_END);

            sb.Append(TAG_COUNTRY_CODE);
            sb.Append(this.CountryCode);
            sb.Append(TAG_COUNTRY_CODE_END);

            sb.Append(TAG_MAIN_BUSINESS_AREA);
            sb.Append(this.MainBusinessArea);
            sb.Append(TAG_MAIN_BUSINESS_AREA_END);

            sb.Append(TAG_TDI_MARKET);
            // The int is appended as decimal text, for example 12, which Fill's int.Parse reads
            // back.
            sb.Append(this.TdiMarket);
            sb.Append(TAG_TDI_MARKET_END);

            sb.Append(TAG_TDI_DEALER_NUMBER);
            sb.Append(this.TdiDealerNumber);
            sb.Append(TAG_TDI_DEALER_NUMBER_END);
            sb.Append(RootTagEnd);
            return sb.ToString();
        }

        /// <summary>
        /// Sets the strings to null and TdiMarket to 0; PartnerStatus is left as it is.
        /// </summary>
        public sealed override void Clear()
        {
            PartnerId = null;
            PartnerName = null;
            CountryCode = null;
            MainBusinessArea = null;
            TdiMarket = 0;
            TdiDealerNumber = null;
        }

        #endregion
    }
}
