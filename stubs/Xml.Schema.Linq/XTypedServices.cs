// Stand-in for the LINQ to XSD runtime (Xml.Schema.Linq): XTypedServices, the static services generated classes call:
// typed views over XElements (ToXTypedElement), load/parse/save, clone, value parsing and writing through the
// XSD datatypes of System.Xml.Schema, and list assignment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
	public static class XTypedServices
	{
		#region typed views

		/// <summary>The typed view of an element: the one already attached to it, else a new T over it.</summary>
		public static T ToXTypedElement<T>(XElement xe, ILinqToXsdTypeManager typeManager) where T : XTypedElement, new()
		{
			if (xe == null)
			{
				return null;
			}
			T typed = xe.Annotation<T>();
			if (typed == null)
			{
				typed = new T();
				typed.Untyped = xe;
			}
			return typed;
		}

		/// <summary>The typed view of a global element W whose content is of the named type T.</summary>
		public static W ToXTypedElement<W, T>(XElement xe, ILinqToXsdTypeManager typeManager)
			where W : XTypedElement, new()
			where T : XTypedElement, new()
		{
			return ToXTypedElement<W>(xe, typeManager);
		}

		/// <summary>The typed view of a global element, found by its name in the type manager; null if the name is not a known element.</summary>
		public static XTypedElement ToXTypedElement(XElement xe, ILinqToXsdTypeManager typeManager)
		{
			if (xe == null)
			{
				return null;
			}
			Type type;
			if (!typeManager.GlobalElementDictionary.TryGetValue(xe.Name, out type))
			{
				return null;
			}
			XTypedElement typed = (XTypedElement)xe.Annotation(type);
			if (typed == null)
			{
				typed = (XTypedElement)Activator.CreateInstance(type, true);
				typed.Untyped = xe;
			}
			return typed;
		}

		/// <summary>The element itself if it is free, else a copy (an element stands in one tree only).</summary>
		public static T GetCloneIfRooted<T>(T element) where T : XTypedElement
		{
			if (element == null)
			{
				return null;
			}
			XElement untyped = element.Untyped;
			if (untyped.Parent == null && untyped.Document == null)
			{
				return element;
			}
			return (T)element.Clone();
		}

		/// <summary>Gives a global element's wrapper the content's element, renamed to the wrapper's element name.</summary>
		public static void SetName(XTypedElement root, XTypedElement type)
		{
			XElement element = type.Untyped;
			element.Name = ((IXMetaData)root).SchemaName;
			root.Untyped = element;
		}

		public static T CloneXTypedElement<T>(T source) where T : XTypedElement
		{
			T clone = (T)Activator.CreateInstance(source.GetType(), true);
			clone.Untyped = new XElement(source.Untyped);
			return clone;
		}

		#endregion

		#region load, parse, save

		public static T Load<T>(string xmlFile) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Load(xmlFile), null);
		}

		public static T Load<T>(TextReader reader) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Load(reader), null);
		}

		public static T Load<T>(string xmlFile, ILinqToXsdTypeManager typeManager) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Load(xmlFile), typeManager);
		}

		public static T Load<T>(TextReader reader, ILinqToXsdTypeManager typeManager) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Load(reader), typeManager);
		}

		public static W Load<W, T>(string xmlFile, ILinqToXsdTypeManager typeManager)
			where W : XTypedElement, new()
			where T : XTypedElement, new()
		{
			return ToXTypedElement<W, T>(XElement.Load(xmlFile), typeManager);
		}

		public static W Load<W, T>(TextReader reader, ILinqToXsdTypeManager typeManager)
			where W : XTypedElement, new()
			where T : XTypedElement, new()
		{
			return ToXTypedElement<W, T>(XElement.Load(reader), typeManager);
		}

		public static T Parse<T>(string xml) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Parse(xml), null);
		}

		public static T Parse<T>(string xml, ILinqToXsdTypeManager typeManager) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Parse(xml), typeManager);
		}

		public static W Parse<W, T>(string xml, ILinqToXsdTypeManager typeManager)
			where W : XTypedElement, new()
			where T : XTypedElement, new()
		{
			return ToXTypedElement<W, T>(XElement.Parse(xml), typeManager);
		}

		/// <summary>Saves the element; when it is the root of a document, the document (declaration included).</summary>
		public static void Save(string xmlFile, XElement xe)
		{
			XDocument document = xe.Document;
			if (document != null && document.Root == xe)
			{
				document.Save(xmlFile);
			}
			else
			{
				xe.Save(xmlFile);
			}
		}

		public static void Save(TextWriter writer, XElement xe)
		{
			XDocument document = xe.Document;
			if (document != null && document.Root == xe)
			{
				document.Save(writer);
			}
			else
			{
				xe.Save(writer);
			}
		}

		public static void Save(XmlWriter writer, XElement xe)
		{
			XDocument document = xe.Document;
			if (document != null && document.Root == xe)
			{
				document.Save(writer);
			}
			else
			{
				xe.Save(writer);
			}
		}

		#endregion

		#region values

		public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype)
		{
			return element == null ? default(T) : ParseValue<T>(element.Value, datatype);
		}

		public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype)
		{
			return attribute == null ? default(T) : ParseValue<T>(attribute.Value, datatype);
		}

		/// <summary>The attribute's value, or the schema's default when the attribute is absent.</summary>
		public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype, T defaultValue)
		{
			return attribute == null ? defaultValue : ParseValue<T>(attribute.Value, datatype);
		}

		/// <summary>Reads a lexical value as the datatype gives it, converted to T.</summary>
		public static T ParseValue<T>(string value, XmlSchemaDatatype datatype)
		{
			Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (target == typeof(string) && (datatype == null || datatype.TokenizedType == XmlTokenizedType.None && datatype.TypeCode == XmlTypeCode.String))
			{
				return (T)(object)value;
			}
			object typed = datatype == null ? value : datatype.ParseValue(value, null, null);
			if (target.IsInstanceOfType(typed))
			{
				return (T)typed;
			}
			if (datatype != null)
			{
				return (T)datatype.ChangeType(typed, target);
			}
			return (T)Convert.ChangeType(typed, target, CultureInfo.InvariantCulture);
		}

		/// <summary>The lexical form of a value in the datatype (ISO dates, true/false, invariant numbers, base64 ...).</summary>
		internal static string GetXmlString(object value, XmlSchemaDatatype datatype)
		{
			string text = value as string;
			if (text != null)
			{
				return text;
			}
			if (datatype != null)
			{
				return (string)datatype.ChangeType(value, typeof(string));
			}
			if (value is bool)
			{
				return XmlConvert.ToString((bool)value);
			}
			if (value is DateTime)
			{
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			}
			byte[] bytes = value as byte[];
			if (bytes != null)
			{
				return Convert.ToBase64String(bytes);
			}
			IFormattable formattable = value as IFormattable;
			if (formattable != null)
			{
				return formattable.ToString(null, CultureInfo.InvariantCulture);
			}
			IEnumerable list = value as IEnumerable;
			if (list != null)
			{
				return string.Join(" ", list.Cast<object>().Select(item => GetXmlString(item, null)));
			}
			return value.ToString();
		}

		#endregion

		#region lists

		public static void SetList<T>(XTypedList<T> typedList, IEnumerable<T> value) where T : XTypedElement, new()
		{
			List<T> items = value.ToList();
			typedList.Clear();
			foreach (T item in items)
			{
				typedList.Add(item);
			}
		}

		public static void SetList<T>(XSimpleList<T> simpleList, IEnumerable<T> value)
		{
			List<T> items = value.ToList();
			simpleList.Clear();
			foreach (T item in items)
			{
				simpleList.Add(item);
			}
		}

		#endregion
	}
}
