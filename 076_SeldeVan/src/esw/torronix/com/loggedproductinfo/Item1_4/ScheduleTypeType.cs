/*
 * Holds the validator that limits schedule-type strings to four enumerated values; the private
 * constructor leaves the static TypeDefinition field as the only usable member.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
	using System = global::System;
	using System.Xml;
	using System.Diagnostics;
	using System.Xml.Schema;
	using Xml.Schema.Linq;
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ScheduleTypeType {
		
		private ScheduleTypeType() {
		}
		
		/// <summary>
		/// The ScheduleType setter of ScheduledTriggerType checks values against this list, so
		/// "Daily" passes and any unlisted string, such as "Hourly", is rejected.
		/// </summary>
		[DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
						"Periodic",
						"Daily",
						"Weekly",
						"Monthly"}, 0, 0, null, null, 0, null, null, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
	}
}
#pragma warning restore 1591
