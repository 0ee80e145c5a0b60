/*
 * Holds a parameter together with whether the ESWM service reported it chargeable and the
 * commercial part number it returned; all three are set once in the constructor and exposed
 * read-only.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// Parameter chargeability information.
    /// </summary>
    internal sealed class ParameterChargeability : IParameterChargeability
    {
        private readonly IParameter parameter;
        private readonly bool isChargeable;
        private readonly string commercialPartNumber;

        public IParameter Parameter
        {
            get { return this.parameter; }
        }

        public bool IsChargeable
        {
            get { return this.isChargeable; }
        }

        public string CommercialPartNumber
        {
            get { return this.commercialPartNumber; }
        }

        /// <summary>
        /// ChargeabilityService passes the response's part number here even when the item is not
        /// chargeable.
        /// </summary>
        public ParameterChargeability(IParameter parameter, bool isChargeable, string commercialPartNumber)
        {
            this.parameter = parameter;
            this.isChargeable = isChargeable;
            this.commercialPartNumber = commercialPartNumber;
        }
    }
}
