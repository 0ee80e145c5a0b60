namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    /// <summary>
    /// Type of the architecture of the vehicle.
    /// </summary>
    internal enum ArchitectureTypeEnum
    {
        /// <summary>
        /// Old Prototype vehicles
        /// </summary>
        Old,

        /// <summary>
        /// TEA Production vehicles
        /// </summary>
        Tea,

        /// <summary>
        /// TEA2 Production vehicles
        /// </summary>
        Tea2,

        /// <summary>
        /// Mix
        /// </summary>
        Mixed,

        /// <summary>
        /// TEA2 Prototpye or Production vehicles
        /// </summary>
        Tea2Plus,

        /// <summary>
        /// A TEA2+ (third generation) parameter, as StoredParameterMetadata tells it from a TEA2 one.
        /// </summary>
        Tea3
    }
}
