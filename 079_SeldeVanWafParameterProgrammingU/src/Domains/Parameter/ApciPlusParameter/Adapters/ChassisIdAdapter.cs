namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    using Services.Common;
    using PartialMatchChassisId = Waf.Common.ChassisId;
    using ServicesChassisId = Services.Common.ChassisId;

    /// <summary> A chassis identifier adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.IChassisId" />
    internal sealed class ChassisIdAdapter : IChassisId
    {
        /// <summary> Identifier for the chassis. </summary>
        private readonly PartialMatchChassisId chassisId;

        /// <summary> Initializes a new instance of the <see cref="ChassisIdAdapter"/> class. </summary>
        public ChassisIdAdapter()
        {
        }

        /// <summary> Initializes a new instance of the <see cref="ChassisIdAdapter"/> class. </summary>
        /// <param name="chassisId"> Identifier for the chassis. </param>
        public ChassisIdAdapter(ServicesChassisId chassisId)
        {
            if (chassisId != null)
            {
                try
                {
                    this.chassisId = new PartialMatchChassisId(chassisId.ChassisSeries, chassisId.ChassisNumber);
                }
                catch (Waf.Common.InvalidChassisIdException)
                {
                    // no need to throw an exception here. It just means we won't get the name
                    // of the import document for chassis specific parameters.
                }
            }
        }

        /// <summary>
        /// Gets the complete chassis identifier, as a concatenation of the chassisId and the chassis
        /// series.
        /// </summary>
        /// <value> The complete identifier of the chassis. </value>
        public string CompleteChassisId
        {
            get
            {
                return this.chassisId == null ? string.Empty : this.chassisId.ToString();
            }
        }

        /// <summary> Gets the series. </summary>
        /// <value> The series. </value>
        public string Series
        {
            get
            {
                return this.chassisId == null ? string.Empty : this.chassisId.ChassisSeries.Trim();
            }
        }

        /// <summary> Gets the number. </summary>
        /// <value> The number. </value>
        public string Number
        {
            get
            {
                return this.chassisId == null ? string.Empty : this.chassisId.ChassisNumber.Trim();
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.chassisId == null ? string.Empty : this.chassisId.ToString();
        }
    }
}
