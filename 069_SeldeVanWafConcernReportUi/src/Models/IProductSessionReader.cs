/*
 * Contract that looks up the session log id and work order by chassis id and VIN, and returns the
 * current session Guid.
 */
using System;

namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IProductSessionReader
    {
        string GetProductSessionLogId(string chassisId, string vin);

        string GetWorkOrderNo(string chassisId, string vin);

        Guid GetCurrentSessionId();
    }
}
