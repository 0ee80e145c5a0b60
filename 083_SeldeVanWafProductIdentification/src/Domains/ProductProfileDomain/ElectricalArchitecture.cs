using System;
using P4 = SeldeVan.Waf.ProductProfileService.Services;
using ServiceCommon = SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
    /// <summary>
    /// Represents an electrical architecture. The id is the one the product profile service gives it.
    /// </summary>
    public class ElectricalArchitecture : IEquatable<ElectricalArchitecture>
    {
        /// <summary>
        /// Electrical architecture types, oldest first (callers compare with &lt;=); the value is the id.
        /// </summary>
        public enum Type
        {
            Unknown = 0,
            Old = 1,
            Tea = 2,
            Tea2 = 3,
            VECU_SWDL1_SAE = 4,
            Tea2Plus = 5,
            Tea2PlusMixed = 6,
        }

        public ElectricalArchitecture()
        {
            this.Architecture = Type.Unknown;
        }

        public ElectricalArchitecture(Type type)
        {
            this.Id = GetId(type);
            this.Architecture = type;
            this.Caption = type.ToString();
        }

        public ElectricalArchitecture(P4.ElectricalArchitecture electricalArchitecture)
        {
            if (electricalArchitecture != null)
            {
                this.Id = electricalArchitecture.Id;
                this.Caption = electricalArchitecture.DisplayName;
                this.Architecture = Enum.IsDefined(typeof(Type), electricalArchitecture.Id) ? (Type)electricalArchitecture.Id : Type.Unknown;
            }
        }

        public int Id { get; private set; }
        public string Caption { get; set; }
        public Type Architecture { get; private set; }
        public bool IsHidden { get; set; }

        /// <summary>Gets the id of an architecture type.</summary>
        public static int GetId(Type type)
        {
            return (int)type;
        }

        /// <summary>Gets the architecture type of the product service's electrical system.</summary>
        public static Type? GetElectricalArchitectureTypeFrom(ServiceCommon.ArchitectureType electricalSystem, bool mixedElectricalSystem)
        {
            Type? type = GetElectricalArchitectureTypeFrom(electricalSystem);
            if (type == Type.Tea2Plus && mixedElectricalSystem)
            {
                return Type.Tea2PlusMixed;
            }
            return type;
        }

        /// <summary>Gets the architecture type of the product service's architecture; null when it has none.</summary>
        public static Type? GetElectricalArchitectureTypeFrom(ServiceCommon.ArchitectureType architecture)
        {
            switch (architecture)
            {
                case ServiceCommon.ArchitectureType.Old:
                case ServiceCommon.ArchitectureType.OldType:
                    return Type.Old;
                case ServiceCommon.ArchitectureType.Tea:
                case ServiceCommon.ArchitectureType.TeaType:
                    return Type.Tea;
                case ServiceCommon.ArchitectureType.Tea2:
                case ServiceCommon.ArchitectureType.Tea2Type:
                    return Type.Tea2;
                case ServiceCommon.ArchitectureType.Tea2Plus:
                    return Type.Tea2Plus;
                case ServiceCommon.ArchitectureType.Tea2MixedElectricalSystemType:
                    return Type.Tea2PlusMixed;
                default:
                    return null;
            }
        }

        public override string ToString()
        {
            return Caption;
        }

        public bool Equals(ElectricalArchitecture electricalArchitecture)
        {
            return electricalArchitecture != null && electricalArchitecture.Id == Id;
        }
    }
}
