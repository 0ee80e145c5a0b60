/*
 * Contract that writes the session log for a Guid to a given path.
 */
using System;

namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IProductSessionWriter
    {
        void WriteProductSessionLogFile(Guid sessionId, string path);
    }
}
