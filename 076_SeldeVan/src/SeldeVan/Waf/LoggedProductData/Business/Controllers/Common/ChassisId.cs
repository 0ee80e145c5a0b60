namespace SeldeVan.Waf.LoggedProductData.Business.Controllers.Common
{
    /// <summary>
    /// Represent the ChassisId of a vehicle
    /// </summary>
    public class ChassisId
    {
        /// <summary>
        /// Optional. Used by the deserializer.
        /// </summary>
        public ChassisId() { }

        /// <summary>
        ///  Converts the given Chassis id string to a ChassisId class
        /// </summary>
        /// <param name="chassisId"></param>
        public ChassisId(string chassisId)
        {
            if ((chassisId != null) && (chassisId.Length == 11))
            {
                this.ChassisSeries = chassisId.Substring(0, 5);
                this.ChassisNumber = chassisId.Substring(5, 6);
            }
            else
            {
                this.ChassisSeries = string.Empty;
                this.ChassisNumber = string.Empty;
            }
        }

        /// <summary>
        /// Get or Set the chassisseries
        /// </summary>
        public string ChassisSeries { get; set; }

        /// <summary>
        /// Get or Set the chassisnumber
        /// </summary>
        public string ChassisNumber { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return (this.ChassisSeries ?? string.Empty).PadRight(5, ' ').ToUpper() + (this.ChassisNumber ?? string.Empty).PadLeft(6, '0');
        }
    }
}
