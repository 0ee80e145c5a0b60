/*
 * Base entry for the connection status list: an icon, a description, an optional tooltip and a
 * Style. It derives from NotifyPropertyChanged so subclasses can raise change notifications. Icon
 * and tooltip can only be set through the constructor, while Description and Style stay writable
 * afterwards.
 */
using System.Windows;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    public class ConnectionStatusItem : NotifyPropertyChanged
    {
        public ImageTypeSmall StatusImage
        {
            get;
            private set;
        }

        public string StatusIconToolTip
        {
            get;
            private set;
        }

        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor never sets this, so it is null until a caller assigns it.
        /// </summary>
        public Style Style
        {
            get;
            set;
        }

        public ConnectionStatusItem(ImageTypeSmall icon, string description, string tooltip = null)
        {
            this.StatusImage = icon;
            this.Description = description;
            this.StatusIconToolTip = tooltip;
        }
    }
}
