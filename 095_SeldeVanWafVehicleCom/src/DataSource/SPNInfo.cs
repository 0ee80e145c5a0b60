/*
 * Serializable, sequentially laid out description of one J1939 parameter: its number and caption,
 * where its bits lie in the message, its data type and byte order, and its offset, scaling, unit
 * and allowed range.
 */
namespace SeldeVan.Waf.VehicleCom.DataSource
{
	using System;
	using System.Runtime.InteropServices;

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct SPNInfo
	{
		public int SPN;

		public string Caption;

		/// <summary>
		/// Number of the parameter group that carries this parameter.
		/// </summary>
		public int ParentPGN;

		public byte BitsAmountToShift;

		public byte LengthInBits;

		public int Mask;

		public DatatypeType DataType;

		public ByteOrderType ByteOrder;

		/// <summary>
		/// PreOffset is kept separately from Offset.
		/// </summary>
		public double PreOffset;

		public double Offset;

		public double Scaling;

		public byte NumOfDecimals;

		public string UnitCaption;

		public double Min;

		public double  Max;
	}
}
