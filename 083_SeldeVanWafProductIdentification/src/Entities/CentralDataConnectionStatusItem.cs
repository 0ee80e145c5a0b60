/*
 * Extends the basic connection status entry with an update-date string and a date-validity flag.
 * Both are fixed at construction and exposed read-only for display.
 */
using System.Windows;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    public class CentralDataConnectionStatusItem : ConnectionStatusItem
    {
        private string updatedDate;
        private bool isDateValid;

        public string UpdatedDate
        {
            get { return this.updatedDate; }
        }

        public bool IsDateValid
        {
            get { return this.isDateValid; }
        }

        /// <summary>
        /// The date arrives as the caller's preformatted string and is never parsed here, so the
        /// validity flag is whatever the caller decided.
        /// </summary>
        public CentralDataConnectionStatusItem(ImageTypeSmall icon, string description, string updateDate, bool isDateValid, string tooltip = null)
            : base(icon, description, tooltip)
        {
            this.updatedDate = updateDate;
            this.isDateValid = isDateValid;
        }

    }
}
