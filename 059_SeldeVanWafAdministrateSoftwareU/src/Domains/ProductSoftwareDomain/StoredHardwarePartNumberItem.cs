/*
 * Extends the hardware part item with a hardware type, a caption and a before/after pair of
 * strings. Each setter compares with the stored value first and raises the inherited change
 * notification only when the value differs, so an unchanged assignment stays silent.
 */
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class StoredHardwarePartNumberItem : HardwarePartNumberItem
    {
        private string caption;
        private HardwareType type;

        /// <summary>
        /// Enum name of Type, computed on each read. The Type setter raises a notification only for
        /// Type, so a binding to this property does not refresh when Type changes.
        /// </summary>
        public string typeString
        {
            get
            {
                return this.type.ToString();
            }
        }

        public HardwareType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                if (type == value)
                {
                    return;
                }
                type = value;
                this.RaisePropertyChanged(() => this.Type);
            }
        }

        private string newValue;
        /// <summary>
        /// ValueBefore reads and writes the field named newValue, and ValueAfter reads and writes
        /// the field named oldValue. Both are separate from the inherited NewValue and OldValue.
        /// </summary>
        public string ValueBefore
        {
            get
            {
                return newValue;
            }
            set
            {
                if (newValue == value)
                {
                    return;
                }
                newValue = value;
                this.RaisePropertyChanged(() => this.ValueBefore);
            }
        }

        private string oldValue;
        public string ValueAfter
        {
            get
            {
                return oldValue;
            }
            set
            {
                if (oldValue == value)
                {
                    return;
                }
                oldValue = value;
                this.RaisePropertyChanged(() => this.ValueAfter);
            }
        }

        /// <summary>
        /// This class declares its own caption field, so this Caption and the inherited Caption
        /// hold separate values. Which one a caller reaches depends on the static type of the
        /// reference it uses.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                if (caption == value)
                {
                    return;
                }
                caption = value;
                this.RaisePropertyChanged(() => this.Caption);
            }
        }
    }
}
