/*
 * Holds a chassis series and number in unpadded form, got by passing the raw values through the
 * common ChassisId type; ToString joins the two with a space.
 */
using ForCommon = SeldeVan.Waf.Common;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain
{
	public class ChassisId
	{
		public ChassisId(string chassisSeries, string chassisNumber)
		{
			var tempId = new ForCommon.ChassisId(chassisSeries, chassisNumber);
			this.ChassisSeries = tempId.ChassisSeriesUnpadded;
			this.ChassisNumber = tempId.ChassisNumberUnpadded.ToString();
		}

		public string ChassisSeries { get; private set; }
		public string ChassisNumber { get; private set; }

		public override string ToString()
		{
			return string.Format("{0} {1}", ChassisSeries, ChassisNumber);
		}
	}
}
