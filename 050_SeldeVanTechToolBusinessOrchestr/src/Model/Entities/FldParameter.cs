namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents parameters that are read from the in-vehicle data recorder. The values of the parameters are
    /// represented as XML string. The Code is defined in the VNP3 2.0 specification. The content of one XML string
    /// is independant of the content in the other XML strings.
    /// </summary>
    public class FldParameter
    {
        /// <summary>
        /// The code for the parameter. Codes are defined in the VNP3 2.0 specification.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The parameter data as XML string. The data content is defined in the VNP3 2.0 specification.
        /// </summary>
        public string ValueXml { get; set; }
    }
}
