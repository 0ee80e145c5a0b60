namespace SeldeVan.TechTool2.TTRemoval.Annotations
{
    using System;

    /// <summary>
    /// Specify what is considered to be used implicitly when marked with
    /// <see cref="MeansImplicitUseAttribute" /> or <see cref="UsedImplicitlyAttribute" />.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>Members of entity marked with attribute are considered to be used.</summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Entity marked with attribute is considered to be used.</summary>
        Access = 1,

        /// <summary>Indirect value assignment is considered as usage (e.g. UI binding).</summary>
        Assign = 2,

        /// <summary>Entity instantiation with fixed constructor signature (i.e. default constructor) is considered to be used.</summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>Entity instantiation with any constructor signature is considered to be used (i.e. serialization).</summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
