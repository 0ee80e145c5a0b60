namespace SeldeVan.TechTool2.TTRemoval.Annotations
{
    using System;

    /// <summary>
    /// Specify what is considered to be used implicitly when marked with
    /// <see cref="MeansImplicitUseAttribute" /> or <see cref="UsedImplicitlyAttribute" />.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Use item attribute value considered to be default.
        /// </summary>
        Default = Itself,

        /// <summary>Itself is considered to be used.</summary>
        Itself = 1,

        /// <summary>
        /// Members of entity marked with an attribute are considered to be used.
        /// </summary>
        Members = 2,

        /// <summary>Entity marked with attribute and all its members considered to be used.</summary>
        WithMembers = Itself | Members
    }
}
