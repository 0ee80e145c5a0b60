using IJ1939NodeId = SeldeVan.Waf.VehicleCom.Entities.INodeId;
using System;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	public struct J1939NodeId : IJ1939NodeId, ICloneable
	{
		private byte _mid;

		/// <summary>
		/// Constructor for defining the <see cref="J1939NodeId"/> structure.
		/// </summary>
		/// <param name="mid">The module identifier.</param>
		public J1939NodeId(byte mid)
		{
			SeldeVan.Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
			_mid = mid;
			SeldeVan.Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// The Module Identifier.
		/// </summary>
		public byte Mid
		{
			get { return _mid; }
		}

		/// <summary>
		/// The Module Identifier converted to a string.
		/// </summary>
		public override string ToString()
		{
			return _mid.ToString();
		}

		#region ICloneable Members
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public J1939NodeId Clone()
		{
			return new J1939NodeId(_mid);
		}
		#endregion
	}
}
