namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    /// <summary>Indicates the key status.</summary>
    public enum KeyStatus
    {
        /// <summary>
        /// Key is on.
        /// </summary>
        On,

        /// <summary>
        /// Key is off.
        /// </summary>
        Off,

        /// <summary>
        /// A communication error have occurred.
        /// </summary>
        Unexpected
    }
}
