/*
 * Holds a label and a checked flag for binding. Each setter stores the value and raises
 * property-changed through the NotifyPropertyChanged base, even when the new value equals the old
 * one.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    using SeldeVan.Baf.Ui.Common;

    public class CheckableItem : NotifyPropertyChanged
    {
        private bool isChecked;

        private string uiLabel;

        public string UiLabel
        {
            get
            {
                return this.uiLabel;
            }

            set
            {
                this.uiLabel = value;
                this.RaisePropertyChanged(() => this.UiLabel);
            }
        }

        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }

            set
            {
                this.isChecked = value;
                this.RaisePropertyChanged(() => this.IsChecked);
            }
        }
    }
}
