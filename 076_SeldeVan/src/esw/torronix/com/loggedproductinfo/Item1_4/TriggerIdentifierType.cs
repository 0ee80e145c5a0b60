/*
 * Supplies the length check used by the TriggerIdentifier setter in TriggerType.
 */
using System;
using System.Diagnostics;
using System.Xml.Schema;

using Xml.Schema.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4
{
	[DebuggerNonUserCode]
	public sealed class TriggerIdentifierType
	{
		private TriggerIdentifierType() { }

		/// <summary>
		/// Only the length flags are active, so values of 1 to 20 characters pass; an empty or
		/// 21-character string fails.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets((RestrictionFlags.MinLength | RestrictionFlags.MaxLength), null, 0, 0, null, null, 20, null, null, 1, null, 0, XmlSchemaWhiteSpace.Preserve));
	}
}
