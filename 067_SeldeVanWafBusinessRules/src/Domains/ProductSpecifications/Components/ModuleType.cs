namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    /// <summary>
    /// The module type.
    /// </summary>
    internal enum ModuleType
    {
        /// <summary>
        /// The invalid.
        /// </summary>
        Invalid,

        /// <summary>
        /// The main hw.
        /// </summary>
        MainHW,

        /// <summary>
        /// The sub hw.
        /// </summary>
        SubHW,

        /// <summary>
        /// The pbl.
        /// </summary>
        PBL,

        /// <summary>
        /// The sbl.
        /// </summary>
        SBL,

        /// <summary>
        /// The msw.
        /// </summary>
        MSW,

        /// <summary>
        /// The csw.
        /// </summary>
        CSW,

        /// <summary>
        /// The data.
        /// </summary>
        Data,

        /// <summary>
        /// The data patch.
        /// </summary>
        DataPatch,

        /// <summary>
        /// The sub sw hw
        /// </summary>
        subHW,

        /// <summary>
        /// The sub sw
        /// </summary>
        subSW,

        /// <summary>
        /// The sub dst
        /// </summary>
        subDst,

        /// <summary>
        /// The boot sw
        /// </summary>
        bootSw,

        /// <summary>
        /// The sub CSW
        /// </summary>
        subCSW,

        /// <summary>
        /// The HW
        /// </summary>
        HW,

        DS1,

        DS2
    }
}
