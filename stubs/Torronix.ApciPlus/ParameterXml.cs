// Stand-in for the APCI+ vendor library (Torronix.ApciPlus): reads parameter definitions and values from
// XML and writes values back. The XML this stand-in understands (element names are matched without their
// XML namespace):
//
//   metadata    <Tea2ParameterMetadata | Tea2PlusParameterMetadata Code=".." Caption=".." Description=".."
//                   AccessMode="Hidden|ReadOnly|ReadWrite" PresentationFlags="EcuView, ReadWrite">
//                 <Group Id=".." Type="ParameterGroup|ParameterFilter" Caption=".."/>*   (TEA2+ only)
//                 one value definition:
//                   <Scalar UnitId=".." Unit=".." Dimension=".." Min=".." Max=".." Decimals=".."/>
//                   <String MaxBytes=".."/>   <Bool/>   <DateTime/>   <Blob/>
//                   <Enum EnumerationId=".."> <Item Value="0" Caption=".."/>* </Enum>
//                   <Array Length="n"> value definition </Array>
//                   <Struct> <Member Identifier=".." Caption=".."> value definition </Member>* </Struct>
//               </...>
//   global data <Tea2GlobalData | Tea2PlusGlobalData>
//                 <Unit Id=".." Caption=".." Dimension=".."/>*
//                 <Enumeration Id=".."> <Item Value=".." Caption=".."/>* </Enumeration>*
//               </...>
//   value       <Tea2ParameterValue | Tea2PlusParameterValue> one value element </...>  (empty: no value)
//                 <Scalar>1.5</Scalar> <String>text</String> <Enum>2</Enum> <Bool>true</Bool>
//                 <DateTime>2020-01-01T00:00:00</DateTime> <Blob>0A1B</Blob>
//                 <Array> value element* </Array>
//                 <Struct> <Member Identifier=".."> value element </Member>* </Struct>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Torronix.ApciPlus.Architecture.ValueRecord;
using Torronix.ApciPlus.Tea2Plus.Entities;

namespace Torronix.ApciPlus.Architecture.Entities
{
    internal static class ParameterXml
    {
        private static readonly string[] ValueKinds = { "Scalar", "String", "Enum", "Bool", "DateTime", "Blob", "Array", "Struct" };

        public static void ReadDefinition(ParameterBase parameter, string metadataXml, string globalDataXml, string metadataRoot, string globalRoot)
        {
            if (string.IsNullOrEmpty(metadataXml))
            {
                throw new ArgumentException("The parameter metadata is missing.", "metadataXml");
            }

            XElement metadata = XElement.Parse(metadataXml);
            if (metadata.Name.LocalName != metadataRoot)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "Expected parameter metadata <{0}>, found <{1}>.", metadataRoot, metadata.Name.LocalName));
            }

            XElement global = string.IsNullOrEmpty(globalDataXml) ? new XElement(globalRoot) : XElement.Parse(globalDataXml);
            if (global.Name.LocalName != globalRoot)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "Expected global data <{0}>, found <{1}>.", globalRoot, global.Name.LocalName));
            }

            parameter.Id = new ParameterId(Required(metadata, "Code"));
            parameter.Caption = (string)metadata.Attribute("Caption") ?? parameter.Id.Code;
            parameter.Description = (string)metadata.Attribute("Description") ?? string.Empty;
            parameter.AccessMode = ParseEnum((string)metadata.Attribute("AccessMode"), AccessModeType.ReadOnly);

            var tea2Plus = parameter as Tea2PlusParameter;
            if (tea2Plus != null)
            {
                tea2Plus.PresentationFlags = ParseEnum((string)metadata.Attribute("PresentationFlags"), PresentationFlags.EcuView);
                foreach (var group in Children(metadata, "Group"))
                {
                    tea2Plus.DiagnosticObjectGroups.Add(new DiagnosticObjectGroup(
                        Required(group, "Id"), (string)group.Attribute("Type") ?? string.Empty, (string)group.Attribute("Caption") ?? string.Empty));
                }
            }

            XElement definition = metadata.Elements().FirstOrDefault(e => ValueKinds.Contains(e.Name.LocalName));
            if (definition == null)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "The metadata of parameter '{0}' has no value definition.", parameter.Id.Code));
            }

            parameter.SetRecord(CreateRecord(definition, global));
        }

        private static RecordBase CreateRecord(XElement definition, XElement global)
        {
            switch (definition.Name.LocalName)
            {
                case "Scalar":
                    return new ScalarRecord(
                        FindUnit(definition, global),
                        ParseDouble((string)definition.Attribute("Min"), double.MinValue),
                        ParseDouble((string)definition.Attribute("Max"), double.MaxValue),
                        (int?)definition.Attribute("Decimals") ?? 0);
                case "String":
                    return new StringRecord((int?)definition.Attribute("MaxBytes") ?? 0);
                case "Enum":
                    return new EnumRecord(FindEnumeration(definition, global));
                case "Bool":
                    return new BoolRecord();
                case "DateTime":
                    return new DateTimeRecord();
                case "Blob":
                    return new BlobRecord();
                case "Array":
                    {
                        int length = (int?)definition.Attribute("Length") ?? 0;
                        XElement item = definition.Elements().First(e => ValueKinds.Contains(e.Name.LocalName));
                        var items = new List<RecordBase>();
                        for (int i = 0; i < length; i++)
                        {
                            items.Add(CreateRecord(item, global));
                        }
                        return new ArrayRecord(items);
                    }
                case "Struct":
                    return new StructRecord(Children(definition, "Member")
                        .Select(m => new StructMember(
                            Required(m, "Identifier"),
                            (string)m.Attribute("Caption") ?? Required(m, "Identifier"),
                            CreateRecord(m.Elements().First(e => ValueKinds.Contains(e.Name.LocalName)), global)))
                        .ToList());
                default:
                    throw new FormatException("Unknown value definition <" + definition.Name.LocalName + ">.");
            }
        }

        private static IUnit FindUnit(XElement definition, XElement global)
        {
            string unitId = (string)definition.Attribute("UnitId");
            if (unitId != null)
            {
                XElement unit = Children(global, "Unit").FirstOrDefault(u => (string)u.Attribute("Id") == unitId);
                if (unit == null)
                {
                    throw new FormatException("The global data has no unit '" + unitId + "'.");
                }
                return new Unit(unitId, (string)unit.Attribute("Caption") ?? unitId, (string)unit.Attribute("Dimension") ?? string.Empty);
            }

            string caption = (string)definition.Attribute("Unit") ?? string.Empty;
            return new Unit(caption, caption, (string)definition.Attribute("Dimension") ?? string.Empty);
        }

        private static IDictionary<int, IEnumCaption> FindEnumeration(XElement definition, XElement global)
        {
            IEnumerable<XElement> items = Children(definition, "Item");
            string enumerationId = (string)definition.Attribute("EnumerationId");
            if (enumerationId != null)
            {
                XElement enumeration = Children(global, "Enumeration").FirstOrDefault(e => (string)e.Attribute("Id") == enumerationId);
                if (enumeration == null)
                {
                    throw new FormatException("The global data has no enumeration '" + enumerationId + "'.");
                }
                items = Children(enumeration, "Item");
            }

            var result = new Dictionary<int, IEnumCaption>();
            foreach (var item in items)
            {
                result[int.Parse(Required(item, "Value"), NumberStyles.Integer, CultureInfo.InvariantCulture)] =
                    new EnumCaption((string)item.Attribute("Caption") ?? string.Empty);
            }
            return result;
        }

        public static void ImportValue(ParameterBase parameter, RecordBase record, string valueXml)
        {
            if (string.IsNullOrEmpty(valueXml))
            {
                throw new ArgumentException("The value XML is missing.", "valueXml");
            }

            XElement root = XElement.Parse(valueXml);
            if (root.Name.LocalName != parameter.ValueRootName)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "Expected a parameter value <{0}>, found <{1}>.", parameter.ValueRootName, root.Name.LocalName));
            }

            XElement value = root.Elements().FirstOrDefault();
            if (value == null)
            {
                record.Clear();
                return;
            }

            Load(record, value);
        }

        private static void Load(RecordBase record, XElement value)
        {
            var primitive = record as PrimitiveRecordBase;
            if (primitive != null)
            {
                ExpectKind(value, KindOf(primitive));
                primitive.Load(primitive.Parse(value.Value));
                return;
            }

            var blob = record as BlobRecord;
            if (blob != null)
            {
                ExpectKind(value, "Blob");
                blob.Load(ParseHex(value.Value.Trim()));
                return;
            }

            var array = record as ArrayRecord;
            if (array != null)
            {
                ExpectKind(value, "Array");
                var elements = value.Elements().ToList();
                if (elements.Count != array.Items.Count)
                {
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                        "The array has {0} values, its definition {1}.", elements.Count, array.Items.Count));
                }
                for (int i = 0; i < elements.Count; i++)
                {
                    Load(array.Items[i], elements[i]);
                }
                return;
            }

            var structure = (StructRecord)record;
            ExpectKind(value, "Struct");
            foreach (var memberValue in Children(value, "Member"))
            {
                string identifier = Required(memberValue, "Identifier");
                StructMember member = structure.Members.FirstOrDefault(m => m.Identifier == identifier);
                if (member == null)
                {
                    throw new FormatException("The struct has no member '" + identifier + "'.");
                }
                Load(member.Record, memberValue.Elements().First());
            }
        }

        public static string ExportValue(ParameterBase parameter, RecordBase record)
        {
            var root = new XElement(parameter.ValueRootName);
            if (record.HasValue)
            {
                root.Add(Save(record));
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Save(RecordBase record)
        {
            var primitive = record as PrimitiveRecordBase;
            if (primitive != null)
            {
                return new XElement(KindOf(primitive), primitive.Format());
            }

            var blob = record as BlobRecord;
            if (blob != null)
            {
                return new XElement("Blob", string.Concat(blob.Bytes.Select(b => b.ToString("X2", CultureInfo.InvariantCulture))));
            }

            var array = record as ArrayRecord;
            if (array != null)
            {
                return new XElement("Array", array.Items.Select(Save));
            }

            var structure = (StructRecord)record;
            return new XElement("Struct", structure.Members.Select(m =>
                new XElement("Member", new XAttribute("Identifier", m.Identifier), Save(m.Record))));
        }

        private static string KindOf(PrimitiveRecordBase record)
        {
            if (record.IsScalar) return "Scalar";
            if (record.IsString) return "String";
            if (record.IsEnum) return "Enum";
            if (record.IsBool) return "Bool";
            return "DateTime";
        }

        private static void ExpectKind(XElement value, string kind)
        {
            if (value.Name.LocalName != kind)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "Expected a <{0}> value, found <{1}>.", kind, value.Name.LocalName));
            }
        }

        private static IEnumerable<XElement> Children(XElement parent, string localName)
        {
            return parent.Elements().Where(e => e.Name.LocalName == localName);
        }

        private static string Required(XElement element, string attribute)
        {
            string value = (string)element.Attribute(attribute);
            if (string.IsNullOrEmpty(value))
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                    "<{0}> has no {1}.", element.Name.LocalName, attribute));
            }
            return value;
        }

        private static double ParseDouble(string text, double fallback)
        {
            return string.IsNullOrEmpty(text) ? fallback : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static T ParseEnum<T>(string text, T fallback) where T : struct
        {
            T value;
            return !string.IsNullOrEmpty(text) && Enum.TryParse(text, true, out value) ? value : fallback;
        }

        private static byte[] ParseHex(string text)
        {
            if (text.Length % 2 != 0)
            {
                throw new FormatException("A blob value needs an even number of hex digits.");
            }
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }
}
