/*
 * Event data for DbUpdateStatusProgress that wraps the mapped status. The value is set once and
 * may be null.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class ApciDbUpdateStatusEventArgs : EventArgs
    {
        public DbUpdateStatus DbUpdateStatus { get; private set; }

        public ApciDbUpdateStatusEventArgs(DbUpdateStatus dbUpdateStatus)
        {
            this.DbUpdateStatus = dbUpdateStatus;
        }
    }
}
