/*
 * Exposes a struct record as a list of named member values, each built by the injected value
 * factory from that member's own record. The adapter holds no value of its own: HasValue,
 * IsChanged and the copy all work through the member list. Every member's ValueChanged is
 * re-raised as this struct's ValueChanged, so listeners can watch the whole struct through one
 * event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class StructValueAdapter : IStructValue
    {
        #region Instance Fields

        private readonly IStructRecord record;
        private readonly List<IStructMember> members;

        #endregion Instance Fields

        #region Init

        [DebuggerStepThrough]
        public StructValueAdapter(IStructRecord record, IValueFactory valueFactory, bool isWritable, bool isVisible)
        {
            if (record == null) throw new ArgumentNullException("record");
            if (valueFactory == null) throw new ArgumentNullException("valueFactory");

            this.record = record;

            // The query is turned into a List once, so the factory runs one time per member. Every
            // member gets the same writability and visibility flags.
            this.members = new List<IStructMember>(
                from member in record
                let identifier = member.Identifier
                let caption = member.Caption
                let value = valueFactory.Create(member.ValueRecord, isWritable, isVisible, false)
                select new StructMember(identifier, caption, value));

            foreach (var item in this.members)
            {
                // Subscribing here forwards each member's change to the struct's own event.
                // Subscribers see the struct, not the member, as the sender.
                item.Value.ValueChanged += this.ItemValueChanged;
            }
        }

        #endregion Init

        #region Methods

        private void ItemValueChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        private void OnValueChanged()
        {
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods

        #region IStructValue Members

        public bool HasValue
        {
            // A struct with zero members counts as having no value, so Value then throws
            // NoValueException.
            [DebuggerStepThrough]
            get { return this.members.Any(); }
        }

        public bool IsChanged
        {
            get { return this.members.Any(member => member.Value.IsChanged); }
        }


        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        public IEnumerable<IStructMember> Value
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasValue) throw new NoValueException();
                return this.members.AsReadOnly();
            }
        }

        object IValue.Value
        {
            [DebuggerStepThrough]
            get { return this.Value; }
        }

        [DebuggerStepThrough]
        public override string ToString()
        {
            // Joins the members' own texts, for example "(Mode:2, Level:10)".
            if (this.HasValue) return "(" + string.Join(", ", this.members) + ")";
            return base.ToString();
        }

        #endregion

        #region IComplexValue Members

        public event EventHandler ValueChanged;

        #endregion

        #region IValue Members

        void IValue.CopyValueFrom(IValue source)
        {
            this.CopyValueFrom((IStructValue)source);
        }

        public void CopyValueFrom(IStructValue source)
        {
            if (source == null) throw new ArgumentNullException("source");

            var thisMembers = this.Value.ToArray();
            var sourceMembers = source.Value.ToArray();

            // Members are matched by position, not by identifier, so both sides must have the same
            // count. With 3 destination members and 2 source members, the message reads "Source
            // length (2) cannot be different from destination length (3)."
            if (thisMembers.Length != sourceMembers.Length)
                throw new InvalidOperationException(string.Format("Source length ({0}) cannot be different from destination length ({1}).", sourceMembers.Length, thisMembers.Length));

            // Members are copied one at a time, so if one member's copy throws, the earlier
            // members keep their new values. Each member that raises ValueChanged during the copy
            // also triggers one ValueChanged on the struct.
            for (int i = 0; i < thisMembers.Length; i++)
                thisMembers[i].Value.CopyValueFrom(sourceMembers[i].Value);
        }

        #endregion
    }
}
