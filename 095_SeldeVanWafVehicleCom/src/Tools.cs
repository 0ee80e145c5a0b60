/*
 * Tests a single bit, pos 0 being the lowest: IsBitSet(0x05, 2) is true and IsBitSet(0x05, 1)
 * false.
 */
namespace SeldeVan.Waf.VehicleCom
{
    public static class Tools
    {
        #region Public Methods
        public static bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }
        #endregion Public Methods
    }
}
