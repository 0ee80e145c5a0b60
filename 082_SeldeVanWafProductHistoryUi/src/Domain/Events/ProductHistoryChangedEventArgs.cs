/*
 * Payload for a product history change notification. It holds the notification type plus an
 * optional task type, start time, description and id.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.Events
{
    using System;

    using VPDI = SeldeVan.Waf.ProductHistory;

    public class ProductHistoryChangedEventArgs : EventArgs
    {        
        /// <summary>
        /// A new Session, Task, Step or Operation started/Stopped
        /// </summary>
        public VPDI.Services.NotificationType NotificationType { get; set; }

        public VPDI.Services.TaskTypes? TaskType { get; set; }

        public DateTime? StartTime { get; set; }

        public string Description { get; set; }

        public Guid? Id { get; set; }

        /// <summary>
        /// Only NotificationType and Id appear in the text. A null Id concatenates as empty, so the
        /// string ends in "Id: ".
        /// </summary>
        public override string ToString()
        {
            return "ProductHistoryChangedEventArgs - NotificationType: " + NotificationType + ", Id: " + Id;
        }
    }
}
