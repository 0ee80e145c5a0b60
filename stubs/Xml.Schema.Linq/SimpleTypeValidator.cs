// Stand-in for the LINQ to XSD runtime (Xml.Schema.Linq): the simple-type validators generated classes declare
// (SimpleTypeValidator, AtomicSimpleTypeValidator with its RestrictionFacets); a value set through a
// *WithValidation setter must parse as the base datatype and meet the facets, else LinqToXsdException.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
	[Flags]
	public enum RestrictionFlags
	{
		Length = 0x0001,
		MinLength = 0x0002,
		MaxLength = 0x0004,
		Pattern = 0x0008,
		Enumeration = 0x0010,
		WhiteSpace = 0x0020,
		MaxInclusive = 0x0040,
		MaxExclusive = 0x0080,
		MinInclusive = 0x0100,
		MinExclusive = 0x0200,
		TotalDigits = 0x0400,
		FractionDigits = 0x0800
	}

	public enum XmlSchemaWhiteSpace
	{
		Preserve,
		Replace,
		Collapse
	}

	public class RestrictionFacets
	{
		public RestrictionFacets(RestrictionFlags flags, object[] enumeration, int fractionDigits, int length,
			object maxExclusive, object maxInclusive, int maxLength, object minExclusive, object minInclusive, int minLength,
			string[] patterns, int totalDigits, XmlSchemaWhiteSpace whiteSpace)
		{
			Flags = flags;
			Enumeration = enumeration;
			FractionDigits = fractionDigits;
			Length = length;
			MaxExclusive = maxExclusive;
			MaxInclusive = maxInclusive;
			MaxLength = maxLength;
			MinExclusive = minExclusive;
			MinInclusive = minInclusive;
			MinLength = minLength;
			Patterns = patterns;
			TotalDigits = totalDigits;
			WhiteSpace = whiteSpace;
		}

		public RestrictionFlags Flags { get; private set; }
		public object[] Enumeration { get; private set; }
		public int FractionDigits { get; private set; }
		public int Length { get; private set; }
		public object MaxExclusive { get; private set; }
		public object MaxInclusive { get; private set; }
		public int MaxLength { get; private set; }
		public object MinExclusive { get; private set; }
		public object MinInclusive { get; private set; }
		public int MinLength { get; private set; }
		public string[] Patterns { get; private set; }
		public int TotalDigits { get; private set; }
		public XmlSchemaWhiteSpace WhiteSpace { get; private set; }
	}

	public abstract class SimpleTypeValidator
	{
		protected SimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets)
		{
			SchemaType = type;
			RestrictionFacets = facets;
		}

		public XmlSchemaSimpleType SchemaType { get; private set; }

		public XmlSchemaDatatype DataType
		{
			get { return SchemaType.Datatype; }
		}

		public RestrictionFacets RestrictionFacets { get; private set; }

		/// <summary>Throws LinqToXsdException when the value does not belong to the type.</summary>
		public abstract void Validate(object value, string propertyName);
	}

	public class AtomicSimpleTypeValidator : SimpleTypeValidator
	{
		public AtomicSimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets)
			: base(type, facets)
		{
		}

		public override void Validate(object value, string propertyName)
		{
			string text = Normalize(XTypedServices.GetXmlString(value, DataType));
			object typed;
			try
			{
				typed = DataType.ParseValue(text, null, null);
			}
			catch (Exception ex)
			{
				throw new LinqToXsdException(propertyName, ex.Message);
			}

			RestrictionFacets f = RestrictionFacets;
			if (f == null)
			{
				return;
			}

			int length = LengthOf(typed, text);
			Check(f, RestrictionFlags.Length, () => length == f.Length, propertyName, "length must be " + f.Length);
			Check(f, RestrictionFlags.MinLength, () => length >= f.MinLength, propertyName, "length must be at least " + f.MinLength);
			Check(f, RestrictionFlags.MaxLength, () => length <= f.MaxLength, propertyName, "length must be at most " + f.MaxLength);
			if ((f.Flags & RestrictionFlags.Pattern) != 0 && f.Patterns != null)
			{
				Check(f, RestrictionFlags.Pattern, () => f.Patterns.Any(p => Regex.IsMatch(text, "^(?:" + p + ")$")), propertyName,
					"it does not match the pattern " + string.Join(" | ", f.Patterns));
			}
			if ((f.Flags & RestrictionFlags.Enumeration) != 0 && f.Enumeration != null)
			{
				Check(f, RestrictionFlags.Enumeration, () => f.Enumeration.Any(e => Equals(Normalize(XTypedServices.GetXmlString(e, DataType)), text)),
					propertyName, "it is not one of the allowed values");
			}
			Check(f, RestrictionFlags.MinInclusive, () => Compare(typed, f.MinInclusive) >= 0, propertyName, "it must be at least " + f.MinInclusive);
			Check(f, RestrictionFlags.MaxInclusive, () => Compare(typed, f.MaxInclusive) <= 0, propertyName, "it must be at most " + f.MaxInclusive);
			Check(f, RestrictionFlags.MinExclusive, () => Compare(typed, f.MinExclusive) > 0, propertyName, "it must be more than " + f.MinExclusive);
			Check(f, RestrictionFlags.MaxExclusive, () => Compare(typed, f.MaxExclusive) < 0, propertyName, "it must be less than " + f.MaxExclusive);
			if ((f.Flags & (RestrictionFlags.TotalDigits | RestrictionFlags.FractionDigits)) != 0)
			{
				string digits = text.TrimStart('+', '-');
				int point = digits.IndexOf('.');
				string integral = (point < 0 ? digits : digits.Substring(0, point)).TrimStart('0');
				string fraction = point < 0 ? string.Empty : digits.Substring(point + 1).TrimEnd('0');
				Check(f, RestrictionFlags.TotalDigits, () => integral.Length + fraction.Length <= f.TotalDigits, propertyName,
					"it must have at most " + f.TotalDigits + " digits");
				Check(f, RestrictionFlags.FractionDigits, () => fraction.Length <= f.FractionDigits, propertyName,
					"it must have at most " + f.FractionDigits + " fraction digits");
			}
		}

		private string Normalize(string text)
		{
			XmlSchemaWhiteSpace whiteSpace = RestrictionFacets != null ? RestrictionFacets.WhiteSpace
				: DataType.TypeCode == XmlTypeCode.String ? XmlSchemaWhiteSpace.Preserve : XmlSchemaWhiteSpace.Collapse;
			switch (whiteSpace)
			{
				case XmlSchemaWhiteSpace.Replace:
					return Regex.Replace(text, "[\t\r\n]", " ");
				case XmlSchemaWhiteSpace.Collapse:
					return Regex.Replace(text, "[ \t\r\n]+", " ").Trim();
				default:
					return text;
			}
		}

		private static int LengthOf(object typed, string text)
		{
			byte[] bytes = typed as byte[];
			if (bytes != null)
			{
				return bytes.Length;
			}
			ICollection list = typed as ICollection;
			if (list != null && !(typed is string))
			{
				return list.Count;
			}
			return text.Length;
		}

		private static int Compare(object typed, object bound)
		{
			if (bound == null)
			{
				return 0;
			}
			if (typed is DateTime)
			{
				DateTime limit = bound is DateTime ? (DateTime)bound : DateTime.Parse(bound.ToString(), CultureInfo.InvariantCulture);
				return ((DateTime)typed).CompareTo(limit);
			}
			decimal value = Convert.ToDecimal(typed, CultureInfo.InvariantCulture);
			return value.CompareTo(Convert.ToDecimal(bound, CultureInfo.InvariantCulture));
		}

		private static void Check(RestrictionFacets facets, RestrictionFlags flag, Func<bool> holds, string propertyName, string reason)
		{
			if ((facets.Flags & flag) != 0 && !holds())
			{
				throw new LinqToXsdException(propertyName, reason);
			}
		}
	}
}
