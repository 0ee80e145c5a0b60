/*
 * Converts value records to XML and back. Writing goes through a dynamic call that picks a
 * ToConcreteValue overload by runtime type and serialises the generic Value element; raw XML
 * records are written back unchanged. Reading first cleans the input, which may unwrap one foreign
 * root element. It then tries three formats in a fixed order: the generic Value element, the TEA2+
 * Parameter and the TEA2 Parameter. Each parser maps its item to a record through dynamically
 * chosen overloads, and falls back to RawXmlRecord when no overload fits. Input that matches none
 * of them becomes RawXmlRecord if it parsed as XML and StringRecord if not, and empty input
 * becomes NullRecord.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CSharp.RuntimeBinder;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ValueRecord.Conversion.Xml;
using SeldeVan.Waf.Common.ValueRecord.Conversion.Xml.Generic;

namespace SeldeVan.Waf.Common.ValueRecord.Conversion
{
    [Serializable]
    public class ValueRecordConversionException : ApplicationException
    {
        public ValueRecordConversionException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Provides methods for converting between instances of classes inheriting from <see cref="ValueRecord"/> and XML.
    /// </summary>
    public static class ValueRecordConverter
    {
        /// <summary>
        /// The TEA2 and TEA2+ parsers accept only these exact schema version strings. Any other
        /// version throws instead of falling through to the next format.
        /// </summary>
        private const string Tea2ParameterSchemaVersion = "1.0";

        private const string Tea2PlusParameterSchemaVersion = "2.1";

        #region Conversion to XML

        /// <summary>
        /// A null record or an INullRecord gives an empty string. Only a failed dynamic overload
        /// lookup is wrapped in ValueRecordConversionException; other exceptions pass through
        /// unchanged.
        /// </summary>
        public static string ToXml(ValueRecord value)
        {
            Tracer.TraceVerboseEntered(value);

            var rv = string.Empty;

            // Nothing to serialize if value is null
            if (!value.IsNull())
            {
                try
                {
                    // For internal use only: Check for and allow serialization of RawXmlRecords
                    var rawXml = value as IRawXmlRecord;
                    // A RawXmlRecord's text is returned as stored, without being checked or
                    // re-serialised.
                    rv = rawXml != null ? rawXml.RawXml : SerializeToXml(value);
                }
                catch (RuntimeBinderException e)
                {
                    var errorMessage = $"Failed to convert domain object of type {value.GetType()} to XML.";
                    Tracer.TraceException(e, errorMessage);
                    throw new ValueRecordConversionException(errorMessage, e);
                }
            }

            Tracer.TraceVerboseLeaving(rv);
            return rv;
        }

        private static string SerializeToXml(ValueRecord sourceValue)
        {
            // The dynamic argument makes the overload choice happen at run time by concrete type.
            // A record type with no matching overload raises RuntimeBinderException, which ToXml
            // catches.
            Value concreteValue = ToConcreteValue((dynamic)sourceValue);
            var element = concreteValue.Serialize(Encoding.UTF8);

            // Remove XML processing instruction (<?xml version="1.0" [...]") that was automatically
            // added by the serialization method at the beginning of the serialized element.
            element = element.Substring(element.IndexOf("<Value ", StringComparison.Ordinal));

            // The returned string starts at the first "<Value " found in the serialised output, so
            // the processing instruction is never part of it.
            return element;
        }

        private static Value ToConcreteValue(BooleanRecord sourceValue)
        {
            return new Value
            {
                Item = new BooleanValueType { Value = sourceValue.Value },
            };
        }

        private static Value ToConcreteValue(StringRecord sourceValue)
        {
            return new Value
            {
                Item = new StringValueType { Value = sourceValue.Value },
            };
        }

        /// <summary>
        /// Both the numeric value and the caption reference are written with the invariant culture,
        /// which keeps them in the form the reading side parses.
        /// </summary>
        private static Value ToConcreteValue(EnumRecord sourceValue)
        {
            return new Value
            {
                Item = new EnumValueType
                {
                    Value = sourceValue.Value.ToString(CultureInfo.InvariantCulture),
                    Name = new DataIdentifierType
                    {
                        CaptionRef = sourceValue.CaptionRef.ToString(CultureInfo.InvariantCulture),
                        Caption = sourceValue.Caption,
                        Identifier = sourceValue.Identifier
                    }
                },
            };
        }

        private static Value ToConcreteValue(ScalarRecord sourceValue)
        {
            return new Value
            {
                Item = new ScalarValueType
                {
                    unit = sourceValue.Unit,
                    unitGlobalDataRef = sourceValue.UnitGlobalDataRef,
                    Value = sourceValue.Value.ToString(CultureInfo.InvariantCulture),
                },
            };
        }
        #endregion

        #region Conversion from XML

        /// <summary>
        /// The order of the three parsers matters. The first one that deserialises successfully
        /// decides the result, and a TEA2 or TEA2+ document with an unsupported schema version
        /// throws ValueRecordConversionException.
        /// </summary>
        public static ValueRecord FromXml(string xml)
        {
            Tracer.TraceVerboseEntered();

            // The NullRecord stays the result only when the cleaned text is null or whitespace.
            // Otherwise the out parameters below overwrite it.
            var rv = (ValueRecord)new NullRecord();

            xml = Clean(xml, out var isValidXml);


            if (!string.IsNullOrWhiteSpace(xml)
                && !TryParseValueXml(xml, out rv)
                && !TryParseTea2PlusParameterValueXml(xml, out rv)
                && !TryParseTea2ParameterValueXml(xml, out rv))
            {
                // Text that parsed as XML but matched no known schema keeps its XML form. Anything
                // else, such as "12 km", becomes plain text.
                rv = isValidXml ? (ValueRecord)new RawXmlRecord(xml) : new StringRecord(xml);
            }

            Tracer.TraceVerboseLeaving(rv);

            return rv;
        }

        /// <summary>
        /// isValidXml is true only when XElement.Parse succeeds. A failed parse, including null
        /// input, is traced, and the input comes back unchanged.
        /// </summary>
        private static string Clean(string xml, out bool isValidXml)
        {
            isValidXml = false;

            try
            {
                var element = XElement.Parse(xml);
                isValidXml = true;

                // Only the root is unwrapped, and only one level deep. For example,
                // "<Data><Value>…</Value></Data>" becomes "<Value>…</Value>". A foreign root with
                // no child elements is returned as it was.
                if (element.NodeType == System.Xml.XmlNodeType.Element
                    && element.Name.LocalName != "Value"
                    && element.Name.LocalName != "Parameter")
                {
                    Tracer.TraceVerbose("An invalid root element was encountered in value record XML. (xml={0})", element);

                    var firstElement = element.Elements().FirstOrDefault();
                    if (firstElement != null)
                    {
                        xml = firstElement.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e, "Failed to parse XML: {0}", xml);
            }

            return xml;
        }

        private static bool TryParseValueXml(string xml, out ValueRecord result)
        {
            result = new NullRecord();
            Value value;
            if (!TryDeserializeValueXml(xml, out value))
            {
                return false;
            }

            // When the deserialised Value has no item, the method still returns true and leaves
            // result as it was set above.
            if (value.Item != null)
            {
                try
                {
                    result = FromValueConcrete((dynamic)value.Item);
                }
                catch (RuntimeBinderException)
                {
                    Tracer.TraceWarning(
                        "Could not convert value of type {0} to domain object equivalent. Using {1} as fallback.",
                        value.Item.GetType(),
                        typeof(RawXmlRecord));
                    // The whole input XML is kept, so an unsupported item type still survives a
                    // later ToXml call unchanged.
                    result = new RawXmlRecord(xml);
                }
            }

            return true;
        }


        /// <summary>
        /// Every exception counts as "not this format". That lets FromXml move on to the next
        /// parser.
        /// </summary>
        private static bool TryDeserializeValueXml(string xml, out Value result)
        {
            try
            {
                result = Value.Deserialize(xml);
                return true;
            }
            catch (Exception e)
            {
                Tracer.TraceVerbose("XML could not be deserialized to value. {0}", e.Message);
                result = null;
                return false;
            }
        }

        private static ValueRecord FromValueConcrete(IBooleanValueType sourceValue)
        {
            return new BooleanRecord(sourceValue.Value);
        }

        private static ValueRecord FromValueConcrete(IStringValueType sourceValue)
        {
            return new StringRecord(sourceValue.Value);
        }

        private static ValueRecord FromValueConcrete(IEnumValueType sourceValue)
        {
            var valueIdentifier = sourceValue.Identifier;
            // A missing identifier gives caption ref "0", an empty caption and an empty
            // identifier. Failed number parses leave 0, so a Value of "abc" gives 0.
            var captionRef = valueIdentifier == null ? "0" : valueIdentifier.CaptionRef;
            var caption = valueIdentifier == null ? string.Empty : valueIdentifier.Caption;
            var identifier = valueIdentifier == null ? string.Empty : valueIdentifier.Identifier;

            long value;
            // NumberStyles.Any accepts surrounding whitespace, signs, thousands separators and
            // currency symbols in invariant form. For example, " 1,000 " parses to 1000.
            long.TryParse(sourceValue.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            long oemId;
            long.TryParse(captionRef, NumberStyles.Any, CultureInfo.InvariantCulture, out oemId);
            return new EnumRecord(caption, oemId, identifier ?? string.Empty, value, 0L);
        }

        /// <summary>
        /// The generic Value format carries no physical dimension, so it is always set to 0L. A
        /// null unit or unit reference becomes an empty string.
        /// </summary>
        private static ValueRecord FromValueConcrete(IScalarValueType sourceValue)
        {
            decimal value;
            decimal.TryParse(sourceValue.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            return new ScalarRecord(sourceValue.unit ?? string.Empty, sourceValue.unitGlobalDataRef ?? string.Empty, value, 0L);
        }

        private static bool TryParseTea2PlusParameterValueXml(string xml, out ValueRecord result)
        {
            result = new NullRecord();
            Xml.Tea2Plus.ParameterType value;
            if (!TryDeserializeTea2PlusParameterValue(xml, out value))
            {
                return false;
            }

            // This check only runs after deserialisation has succeeded, so a document in this
            // format but with another version stops FromXml by throwing. The TEA2 parser is never
            // tried for it.
            if (value.schemaVersion != Tea2PlusParameterSchemaVersion)
            {
                throw new ValueRecordConversionException(
                    $"Schema version {value.schemaVersion} for TEA2+ parameter XML is not supported. Supported schema version: {Tea2PlusParameterSchemaVersion}");
            }

            // A Parameter without a Value or an item still returns true, the same way the generic
            // parser does.
            if (value.Value != null && value.Value.Item != null)
            {
                var concreteValue = value.Value;

                try
                {
                    result = FromValueConcrete((dynamic)concreteValue.Item);
                }
                catch (RuntimeBinderException)
                {
                    Tracer.TraceVerbose(
                        "Could not convert TEA2+ value of type {0} to domain object equivalent. Using {1} as fallback.",
                        concreteValue.Item.GetType(),
                        typeof(RawXmlRecord));
                    result = new RawXmlRecord(xml);
                }
            }

            return true;
        }

        private static bool TryDeserializeTea2PlusParameterValue(string xml, out Xml.Tea2Plus.ParameterType result)
        {
            try
            {
                result = Xml.Tea2Plus.ParameterType.Deserialize(xml);
                return true;
            }
            catch (Exception exception)
            {
                Tracer.TraceWarning("XML could not be deserialized to TEA2+ parameter value. {0}", exception.Message);
                result = null;
                return false;
            }
        }

        private static bool TryParseTea2ParameterValueXml(string xml, out ValueRecord result)
        {
            result = new NullRecord();
            Xml.Tea2.ParameterType value;
            if (!TryDeserializeTea2ParameterValueXml(xml, out value))
            {
                return false;
            }

            // The same strict version rule applies as for TEA2+, with "1.0" as the only accepted
            // version.
            if (value.schemaVersion != Tea2ParameterSchemaVersion)
            {
                throw new ValueRecordConversionException(
                    $"Schema version {value.schemaVersion} for TEA2 parameter XML is not supported. Supported schema version: {Tea2ParameterSchemaVersion}");
            }

            if (value.Value != null && value.Value.Item != null)
            {
                var concreteValue = value.Value;

                try
                {
                    // Only the TEA2 overloads below are candidates here. Any other item type falls
                    // back to RawXmlRecord.
                    result = FromTea2ParameterValueConcrete((dynamic)concreteValue.Item);
                }
                catch (RuntimeBinderException)
                {
                    Tracer.TraceVerbose(
                        "Could not convert TEA2 value of type {0} to domain object equivalent. Using {1} as fallback.",
                        concreteValue.Item.GetType(),
                        typeof(RawXmlRecord));
                    result = new RawXmlRecord(xml);
                }
            }

            return true;
        }

        private static bool TryDeserializeTea2ParameterValueXml(string xml, out Xml.Tea2.ParameterType result)
        {
            try
            {
                result = Xml.Tea2.ParameterType.Deserialize(xml);
                return true;
            }
            catch (Exception exception)
            {
                Tracer.TraceWarning("XML could not be deserialized to TEA2 parameter value. {0}", exception.Message);
                result = null;
                return false;
            }
        }

        private static ValueRecord FromTea2ParameterValueConcrete(Xml.Tea2.StringValueType sourceValue)
        {
            return new StringRecord(sourceValue.Value);
        }

        private static ValueRecord FromTea2ParameterValueConcrete(Xml.Tea2.EnumValueType sourceValue)
        {
            var nameInfo = sourceValue.Name;
            var caption = nameInfo != null ? nameInfo.Caption : string.Empty;
            // A missing name gives an empty caption and the code "0". The parsed EnumValueCode
            // goes into the fifth EnumRecord argument, while the second argument and the
            // identifier are fixed to 0L and "".
            var enumValueCode = nameInfo != null ? nameInfo.EnumValueCode : "0";

            long value;
            long.TryParse(sourceValue.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            long oemId;
            long.TryParse(enumValueCode, NumberStyles.Any, CultureInfo.InvariantCulture, out oemId);
            return new EnumRecord(caption, 0L, "", value, oemId);
        }

        private static ValueRecord FromTea2ParameterValueConcrete(Xml.Tea2.ScalarValueType sourceValue)
        {
            var valueData = sourceValue.Value;
            // When the value data is absent, the number and the dimension reference default to
            // "0", and the unit reference becomes "0" rather than an empty string. Unparsable
            // numbers also end up as 0.
            var valueString = valueData != null ? valueData.Value : "0";
            var unitGlobalDataRef = valueData != null ? valueData.unitGlobalDataRef : "0";
            var physicalDimensionDataRef = valueData != null ? valueData.physicalDimensionDataRef : "0";
            var unit = valueData != null ? valueData.unit : string.Empty;

            decimal value;
            decimal.TryParse(valueString, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            long dimensionRef;
            long.TryParse(physicalDimensionDataRef, NumberStyles.Any, CultureInfo.InvariantCulture, out dimensionRef);
            return new ScalarRecord(unit ?? string.Empty, unitGlobalDataRef ?? string.Empty, value, dimensionRef);
        }
        #endregion
    }

}
