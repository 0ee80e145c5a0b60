/*
 * Holds the validator that TriggerType's WarningTrigger setter checks against: only the exact
 * string Warning is allowed, and the private constructor keeps the class static in use.
 */
using System;
using System.Diagnostics;
using System.Xml.Schema;

using Xml.Schema.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4
{
	[DebuggerNonUserCode]
	public sealed class WarningTriggerType
	{
		private WarningTriggerType() { }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "Warning" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
	}
}
