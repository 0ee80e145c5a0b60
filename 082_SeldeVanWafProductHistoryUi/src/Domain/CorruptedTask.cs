/*
 * Plain record for a task entry. Its task type, start time and id are nullable, so entries lacking
 * them can still be held.
 */
using System;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class CorruptedTask
    {
        public TaskTypes? TaskType { get; set; }
        public DateTime? StartTime { get; set; }
        public string Description { get; set; }
        public Guid? Id { get; set; }
    }
}
