namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    using System.Xml.Schema;
    using Xml.Schema.Linq;
}
#pragma warning restore 1591
