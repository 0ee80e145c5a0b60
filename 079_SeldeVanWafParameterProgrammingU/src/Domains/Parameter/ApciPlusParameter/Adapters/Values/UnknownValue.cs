/*
 * A value that never holds data: HasValue and IsChanged are always false, reading Value throws
 * NoValueException, and copying into it throws ValueNotWritableException.
 */
using System;

using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class UnknownValue : IValue
    {
        #region IValue Members

        public object Value
        {
            get { throw new NoValueException(); }
        }

        public bool HasValue
        {
            get { return false; }
        }

        public bool IsChanged
        {
            get { return false; }
        }

        public void CopyValueFrom(IValue source)
        {
            throw new ValueNotWritableException();
        }

        /// <summary>
        /// Declared to satisfy IValue; nothing in this class raises it.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion
    }
}
