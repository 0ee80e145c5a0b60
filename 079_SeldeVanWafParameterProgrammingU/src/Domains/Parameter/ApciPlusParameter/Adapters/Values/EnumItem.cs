
/*
 * Holds one entry of an enumerated parameter, pairing a caption with an integer value. ToString
 * puts the value first, so 3 with caption "Off" gives "3:Off".
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class EnumItem : IEnumItem
    {
        #region Init

        public EnumItem(string caption, int value)
        {
            this.Caption = caption;
            this.Value = value;
        }

        #endregion Init

        #region IEnumItem Members

        public string Caption { get; private set; }

        public int Value { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}:{1}", this.Value, this.Caption);
        }

        #endregion
    }
}
