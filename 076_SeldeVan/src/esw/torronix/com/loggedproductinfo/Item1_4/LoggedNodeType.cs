/*
 * Wraps an XML element in the loggedproductinfo 1_4 namespace whose content is a choice of one
 * NodeTEA2 or one NodeTEA2Plus child, giving typed properties over the underlying XElement. Each
 * property reads or writes its child by qualified name through the base class's GetElement and
 * SetElement. The static constructor fills the shared name-to-type dictionary once, and the
 * metadata members hand that dictionary, the choice content model and the type manager to the LINQ
 * to XSD runtime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;using System.Xml.Schema;

using Xml.Schema.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4
{
    [DebuggerNonUserCode]
	public class LoggedNodeType : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Converts an existing element through the runtime, resolving types with the type manager
		/// from the value 1_0 namespace, the same one reported by TypeManager below.
		/// </summary>
		public static explicit operator LoggedNodeType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<LoggedNodeType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		public LoggedNodeType() { }
		/// <summary>
		/// Each constructor fills one branch of the choice.
		/// </summary>
		public LoggedNodeType(NodeTEA2Type NodeTEA2) {
			this.NodeTEA2 = NodeTEA2;
		}
		public LoggedNodeType(NodeTEA2PlusType NodeTEA2Plus) {
			this.NodeTEA2Plus = NodeTEA2Plus;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static  Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		public   NodeTEA2Type NodeTEA2 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("NodeTEA2", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (NodeTEA2Type)x; 
			}
			set 
			{
				SetElement(XName.Get("NodeTEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		public   NodeTEA2PlusType NodeTEA2Plus 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("NodeTEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (NodeTEA2PlusType)x; 
			}
			set 
			{
				SetElement(XName.Get("NodeTEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
		    get { return localElementDictionary; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
		    get { return XName.Get("LoggedNodeType", "http://esw.torronix.com/loggedproductinfo/1_4"); }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
		    get { return SchemaOrigin.Fragment; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
		    get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance; }
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		
		/// <summary>
		/// Called once from the static constructor; Dictionary.Add throws on a duplicate name, so a
		/// second call would throw.
		/// </summary>
		private static void BuildElementDictionary()
		{
								localElementDictionary.Add(XName.Get("NodeTEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeTEA2Type));
			localElementDictionary.Add(XName.Get("NodeTEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeTEA2PlusType));
		}
		
		
		/// <summary>
		/// Describes the content as a choice between the two child names.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel = new ChoiceContentModelEntity(
			new NamedContentModelEntity(XName.Get("NodeTEA2","http://esw.torronix.com/loggedproductinfo/1_4")), 
			new NamedContentModelEntity(XName.Get("NodeTEA2Plus","http://esw.torronix.com/loggedproductinfo/1_4"))
		);
		ContentModelEntity IXMetaData.GetContentModel() 
		{
			return contentModel;
		}

		static LoggedNodeType()
		{
			
			BuildElementDictionary();

							}

	} 
}
