/*
 * Plain holder for engine label text, with every property a string. ProductAdapter.CreateParameter
 * fills most of the properties and leaves Plant, Operator and SwTestCell unset.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public class EngineLabelParameter
    {
        public string Id { get; set; }
        public string EngineName { get; set; }
        public string TorqueLim { get; set; }
        public string SwCalibrationId { get; set; }
        public string SmokeCert { get; set; }
        public string UnEmissionCert { get; set; }
        public string PowerCert { get; set; }
        public string EuCert { get; set; }
        public string SmokeNumber { get; set; }
        public string UnCertAuthority { get; set; }

        public string Plant { get; set; }

        public string Operator { get; set; }
        public string SwTestCell { get; set; }

        public string CO2Values { get; set; }
        public string EuCertAuthority { get; set; }
    }
}
