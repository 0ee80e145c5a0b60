namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    using gmfheader.esw.torronix.com;
    using valuetype.esw.torronix.com;
    using loggeddiagnosticresult.esw.torronix.com.item1_4;
    using System.Xml.Schema;
    using System.Xml.Schema.Linq;
}
#pragma warning restore 1591
