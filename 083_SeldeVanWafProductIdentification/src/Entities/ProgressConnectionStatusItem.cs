/*
 * Status entry showing the progress of a named operation: a current count against a maximum, an
 * indeterminate flag, a description and a bar colour. ProgressCount raises change notifications
 * for itself and for HasAnimatedMessage, because the latter is derived from it.
 * ProgressDescription notifies only for itself. The constructor fills ProgressDescription with the
 * same text as the base Description.
 */
using System.Windows;
using System.Windows.Media;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    public class ProgressConnectionStatusItem : ConnectionStatusItem
    {
        private bool isIndeterminate;
        private bool hasAnimatedMessage;
        private string progressName;
        private int progressCount;
        private string progressDescription;

        public ProgressConnectionStatusItem(ImageTypeSmall icon,
                                            string description,
                                            int progressMaxCount,
                                            int progress,
                                            bool isIndeterminate,
                                            string progressName,
                                            string tooltip = null)
            : base(icon, description, tooltip)
        {
            // ProgressCount is assigned while ProgressMaxCount is still 0, so the notification
            // raised here reflects a maximum of 0 at that moment.
            this.ProgressCount = progress;
            this.isIndeterminate = isIndeterminate;
            this.progressName = progressName;
            this.ProgressMaxCount = progressMaxCount;
            this.ProgressDescription = description;
        }

        public int ProgressCount
        {
            get { return this.progressCount; }
            set 
            { 
                this.progressCount = value;
                this.RaisePropertyChanged("ProgressCount");
                this.RaisePropertyChanged("HasAnimatedMessage");
            }
        }

        /// <summary>
        /// Setting this raises no notification, so bindings re-read HasAnimatedMessage only when
        /// ProgressCount changes.
        /// </summary>
        public int ProgressMaxCount
        {
            get;
            set;
        }

        public SolidColorBrush ColorBrush
        {
            get
            {
                // Compares the system active-caption colour with a fixed value. On a match that
                // same colour is returned; otherwise a fixed green is returned. A new brush is
                // built on every read.
                SolidColorBrush oldCapColor = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0A246A"));

                if (oldCapColor != null && SystemColors.ActiveCaptionBrush.Color == oldCapColor.Color)
                    return (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0A246A"));

                return (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF01D328"));
            }
        }

        public string ProgressDescription
        {
            get { return this.progressDescription; }
            set 
            { 
                this.progressDescription = value;
                this.RaisePropertyChanged("ProgressDescription");
            }
        }

        public bool IsIndeterminate
        {
            get { return this.isIndeterminate; }
        }

        /// <summary>
        /// False only when the count exactly equals the maximum; for example 3 of 5 gives true, 5
        /// of 5 gives false, and 6 of 5 gives true.
        /// </summary>
        public bool HasAnimatedMessage
        {
            get { return this.ProgressCount == this.ProgressMaxCount ? false : true; }
        }

        public string ProgressName
        {
            get { return this.progressName; }
        }
    }
}
