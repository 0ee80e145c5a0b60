/*
 * A plain record of one symptom: its timestamp, description, additional info, symptom path and an
 * IsVtc flag.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    using System;

    internal class SymptomInformation
    {
        public DateTime TimeStamp { get; set; }        

        public string Description { get; set; }

        public string AdditionalSymptomInfo { get; set; }

        public string SymptomPath { get; set; }

        public bool IsVtc { get; set; }
    }
}
