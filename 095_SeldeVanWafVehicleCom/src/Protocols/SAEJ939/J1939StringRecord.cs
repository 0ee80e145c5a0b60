/*
 * Holds one J1939 string value together with its declared size from the database, and tracks
 * whether a value was set since construction. Its type flags always report a string record, and
 * DataSize and MaxBytes both return the declared size.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common;
using SeldeVan.Waf.VehicleCom.Common.Error;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    internal sealed class J1939StringRecord : IStringRecord
    {
        private byte _dataSize;
        private string _dataValue;
        private bool _valueChanged;

        public J1939StringRecord(byte dataSize)
        {
            Tracer.TraceVerboseEntered();

            // A zero size is rejected here, so every instance has a DataSize from 1 to 255.
            if (dataSize == 0)
            {
                throw new InvalidOperationException("Illegal datasize supplied from database");
            }

            _dataSize = dataSize;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The copy keeps size and value but starts with the changed flag cleared, since it goes
        /// through the constructor and never sets _valueChanged.
        /// </summary>
        public object Clone()
        {
            return new J1939StringRecord(_dataSize)
            {
                _dataValue = _dataValue == null ? null : (string)_dataValue.Clone()
            };
        }

        public bool DefinitionEquals(IValueRecord other)
        {
            return false;
        }

        /// <summary>
        /// Only the declared size and the value are compared, so records differing just in the
        /// changed flag are equal, and two unset records of the same size are equal too.
        /// </summary>
        public bool Equals(IValueRecord other)
        {
            if (!(other is J1939StringRecord))
            {
                return false;
            }

            var otherRecord = other as J1939StringRecord;
            return _dataSize == otherRecord.DataSize && string.Equals(_dataValue, otherRecord._dataValue);
        }

        /// <summary>
        /// The size is the character count plus one, so "ABC" gives 4; the declared DataSize is not
        /// consulted, and a null value throws.
        /// </summary>
        public UInt32 GetStorageSize(string value)
        {
            Tracer.TraceVerboseEntered();

            var result = Convert.ToUInt32(value.Length + 1);

            Tracer.TraceVerboseLeaving();

            return result;
        }

        /// <summary>
        /// The record is marked changed even when the new value equals the old one or is null; a
        /// null value leaves HasValue false.
        /// </summary>
        public void SetValue(string s)
        {
            Tracer.TraceVerboseEntered();

            _dataValue = s;
            _valueChanged = true;

            Tracer.TraceVerboseLeaving();
        }

        #region IValueRecord Members

        public int DataSize
        {
            get
            {
                return _dataSize;
            }
        }

        public bool HasValue
        {
            get
            {
                return _dataValue != null;
            }
        }

        public bool IsArray
        {
            get
            {
                return false;
            }
        }

        public bool IsBitField
        {
            get
            {
                return false;
            }
        }

        public bool IsBool
        {
            get
            {
                return false;
            }
        }

        public bool IsEnum
        {
            get
            {
                return false;
            }
        }

        public bool IsString
        {
            get
            {
                return true;
            }
        }

        public bool IsStruct
        {
            get
            {
                return false;
            }
        }

        public bool IsValueChanged
        {
            get
            {
                return _valueChanged;
            }
        }

        public int MaxBytes
        {
            get
            {
                return _dataSize;
            }
        }

        public RecordType RecordType
        {
            get
            {
                return RecordType.String;
            }
        }

        #endregion
    }
}
