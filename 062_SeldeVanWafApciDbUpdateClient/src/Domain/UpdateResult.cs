/*
 * Outcome of an update run; UpdateError is null when the service sent no error.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class UpdateResult
    {
        public UpdateResultType UpdateResultType { get; set; }
        
        public DateTime ResultDateTime { get; set; }
        
        public UpdateError UpdateError { get; set; }
    }
}
