/*
 * Identifies a product by chassis id or VIN and compares products through that text form.
 */
using System;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class ProductIdentification : IEquatable<ProductIdentification>
    {
        public ChassisId ChassisId { get; set; }
        public string Vin { get; set; }

        /// <summary>
        /// Equality compares ToString results. So two products with no usable identifiers are
        /// equal, and a product known only by VIN differs from one with a full chassis id even if
        /// their VINs match.
        /// </summary>
        public bool Equals(ProductIdentification other)
        {
            if (other == null)
            {
                return false;
            }
            return ToString().Equals(other.ToString());
        }

        /// <summary>
        /// A chassis id with both series and number set takes precedence over the VIN. With neither
        /// one usable, the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            if (ChassisId != null && !string.IsNullOrEmpty(ChassisId.ChassisSeries) && !string.IsNullOrEmpty(ChassisId.ChassisNumber))
            {
                return ChassisId.ToString();
            }
            if (!string.IsNullOrEmpty(Vin))
            {
                return Vin;
            }

            return string.Empty;
        }
    }
}
