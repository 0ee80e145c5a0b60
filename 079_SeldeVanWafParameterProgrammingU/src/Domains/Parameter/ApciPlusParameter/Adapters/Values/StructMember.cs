
/*
 * Pairs a struct member's identifier and caption with the value object that holds its data. The
 * constructor stores the three references as given, without null checks.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class StructMember : IStructMember
    {
        #region Instance Fields

        private readonly IValue value;
        private readonly string caption;
        private readonly string identifier;

        #endregion Instance Fields

        #region Init

        public StructMember(string identifier, string caption, IValue value)
        {
            this.value = value;
            this.identifier = identifier;
            this.caption = caption;
        }

        #endregion Init

        #region IStructMember Members

        public string Caption
        {
            get { return this.caption; }
        }

        public string Identifier
        {
            get { return this.identifier; }
        }

        public IValue Value
        {
            get { return this.value; }
        }

        public override string ToString()
        {
            // Uses the value's own ToString, so a member "Mode" whose value formats as 2 prints
            // "Mode:2". A null value prints as "Mode:".
            return string.Format("{0}:{1}", this.Identifier, this.Value);
        }

        #endregion
    }
}
