/*
 * Bit flags describing how a symbol is used implicitly, combined bitwise. Default joins Access,
 * Assign and fixed-signature instantiation, so 1 | 2 | 4 gives 7.
 * InstantiatedNoFixedConstructorSignature, value 8, is left out of Default.
 */
using System;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Used to specify the kind of the implicitly used symbol
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Only entity marked with attribute considered used</summary>
        Access = 1,

        /// <summary>Indicates implicit assignment to a member</summary>
        Assign = 2,

        /// <summary>Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.</summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>Indicates implicit instantiation of a type</summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
