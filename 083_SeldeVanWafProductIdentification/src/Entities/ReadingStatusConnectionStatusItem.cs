/*
 * Status entry describing a reading: its type text and an update-date string, both read-only after
 * construction. It also provides a text brush chosen from the date-validity flag.
 */
using System.Windows;
using System.Windows.Media;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    public class ReadingStatusConnectionStatusItem : ConnectionStatusItem
    {
        private string readingType;
        private string updatedDate;
        private bool isDateValid;

        public string ReadingType
        {
            get { return this.readingType; }
        }

        public string UpdatedDate
        {
            get { return this.updatedDate; }
        }

        /// <summary>
        /// Returns a reddish brush when the date is invalid and black otherwise, creating a new
        /// brush on each read.
        /// </summary>
        public SolidColorBrush ColorBrush
        {
            get 
            {
                if (!this.isDateValid)
                    return (SolidColorBrush)(new BrushConverter().ConvertFrom("#C34D34"));

                return (SolidColorBrush)(new BrushConverter().ConvertFrom("#000000"));
            }
        }

        /// <summary>
        /// The validity flag is stored privately and surfaces only through ColorBrush.
        /// </summary>
        public ReadingStatusConnectionStatusItem(ImageTypeSmall icon, string description, string readingType, string updatedDate, bool isDateValid, string tooltip = null) 
            : base(icon, description, tooltip)
        {
            this.readingType = readingType;
            this.updatedDate = updatedDate;
            this.isDateValid = isDateValid;
        }
    }
}
