/*
 * Bit flags choosing whether an implicit-use mark covers the entity, its members or both.
 * WithMembers is 1 | 2, which is 3, and Default equals Itself.
 */
using System;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Specifies which symbols are considered implicitly used</summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,

        /// <summary>Members of entity marked with attribute are considered used</summary>
        Members = 2,

        /// <summary>The entity and its members are considered used</summary>
        WithMembers = Itself | Members

    }
}
