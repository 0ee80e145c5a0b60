/*
 * Static checks on requests. ValidateRequest rejects a null request. For a DataReadoutRequest, it
 * also rejects a missing or incomplete chassis identifier, read through reflection.
 * ValidSelectedRequest accepts only a Selected readout that names at least one node.
 */
using System.Reflection;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Gateways.Validators
{
    public class Validators<T>
    {
        public static bool ValidateRequest(T request)
        {
            if (request == null)
            {
                return false;
            }
            // Requests of any other type pass after just the null check.
            if (typeof(T) == typeof(DataReadoutRequest))
            {
                PropertyInfo chassis = typeof(T).GetProperty("ChassisId");
                // The as-cast yields null when the value is not this ChassisId type, and that case
                // is rejected below.
                ChassisId id = chassis.GetValue(request, null) as ChassisId;
                if (id == null)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(id.ChassisNumber) || string.IsNullOrEmpty(id.ChassisSeries))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool ValidSelectedRequest(DataReadoutRequest request)
        {
            // The request is read without a null check, so callers pass a non-null request.
            if (request.TypeOfReadout == ReadoutType.Selected && request.NodeList != null && request.NodeList.Count > 0)
            {
                return true;
            }
            return false;
        }

    }
}
