/*
 * Models one vehicle in a workshop session and raises change notifications so bound WPF views
 * refresh. A product is identified by chassis id or VIN. Equals prefers a complete chassis id,
 * IsLocallyValid lets a non-empty VIN override the chassis result, and GetHashCode uses the
 * chassis id alone. Node, campaign and language collections are swapped whole through their
 * setters. Clear resets identity and validity, then hands the error flags to ClearErrors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Product : ObservableObject, System.IEquatable<Product>
    {
        private ChassisId chassisId;
        private string vin;

        private ObservableCollection<Node> centralNodes;
        private ObservableCollection<Campaign> campaigns;

        private ObservableCollection<Node> languageNodes;
        private ObservableCollection<Language> availableLanguages;

        private Language defaultLanguage;

        private bool isVcsValid;
        private bool hasCampaignError;
        private bool hasHardwareReplacementsError;
        private bool hasLanguagesError;

        private ArchitectureType architectureType;

        /// <summary>
        /// Only ChassisId gets an instance here. VIN and every collection stay null until assigned,
        /// so code that reads CentralNodes, Campaigns or the language lists must allow for null.
        /// </summary>
        public Product()
        {
            ChassisId = new ChassisId();
        }

        public ChassisId ChassisId
        {
            get { return chassisId; }
            set
            {
                // Relies on ChassisId's equality operator, so assigning an instance that this
                // operator calls equal keeps the old one and raises nothing.
                if (chassisId == value)
                {
                    return;
                }

                chassisId = value;
                RaisePropertyChanged(() => ChassisId);
            }
        }


        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "VINs should always be uppercase")]
        public string VIN
        {
            get { return vin; }
            set
            {
                // Compares the raw input with the stored, normalized value. With "ABC" stored,
                // assigning "abc" passes this check, stores "ABC" again and still raises a
                // notification.
                if (vin == value)
                {
                    return;
                }

                // Null, empty or whitespace input becomes string.Empty. Anything else is
                // upper-cased invariantly and then trimmed, so " wx1 " is stored as "WX1".
                vin = string.IsNullOrWhiteSpace(value) ? string.Empty : value.ToUpperInvariant().Trim();
                RaisePropertyChanged(() => VIN);
            }
        }

        /// <summary>
        /// These plain auto-properties, like InstalledLanguages and IsSingleNode below, raise no
        /// change notification, so bound views do not refresh when they are reassigned.
        /// </summary>
        public string ProductTypeId { get; set; }

        public string BusinessArea { get; set; }

        public string ModelId { get; set; }

        public ChassisType ChassisType { get; set; }

        public ObservableCollection<Node> CentralNodes
        {
            get { return centralNodes; }
            set
            {
                // Only a different collection instance counts as a change. Items added to or
                // removed from the current collection are announced by the collection itself, not
                // by this property.
                if (ReferenceEquals(centralNodes, value))
                {
                    return;
                }

                centralNodes = value;
                RaisePropertyChanged(() => CentralNodes);
            }
        }

        public ObservableCollection<Campaign> Campaigns
        {
            get { return campaigns; }
            set
            {
                if (ReferenceEquals(campaigns, value))
                {
                    return;
                }

                campaigns = value;
                RaisePropertyChanged(() => Campaigns);
            }
        }

        public Language DefaultLanguage
        {
            get { return defaultLanguage; }
            set
            {
                if (defaultLanguage == value)
                {
                    return;
                }

                defaultLanguage = value;
                RaisePropertyChanged(() => DefaultLanguage);
            }
        }

        public ObservableCollection<Node> LanguageNodes
        {
            get { return languageNodes; }
            set
            {
                if (ReferenceEquals(languageNodes, value))
                {
                    return;
                }

                languageNodes = value;
                RaisePropertyChanged(() => LanguageNodes);
            }
        }

        public ObservableCollection<Language> AvailableLanguages
        {
            get { return availableLanguages; }
            set
            {
                if (ReferenceEquals(availableLanguages, value))
                {
                    return;
                }

                availableLanguages = value;
                RaisePropertyChanged(() => AvailableLanguages);
            }
        }

        public Dictionary<int, Language> InstalledLanguages { get; set; }

        public bool IsVcsValid
        {
            get { return isVcsValid; }
            set
            {
                if (isVcsValid == value)
                {
                    return;
                }

                isVcsValid = value;
                RaisePropertyChanged(() => IsVcsValid);
            }
        }

        public bool HasCampaignError
        {
            get { return hasCampaignError; }
            set
            {
                if (hasCampaignError == value)
                {
                    return;
                }

                hasCampaignError = value;
                RaisePropertyChanged(() => HasCampaignError);
            }
        }

        public bool HasHardwareReplacementsError
        {
            get { return hasHardwareReplacementsError; }
            set
            {
                if (hasHardwareReplacementsError == value)
                {
                    return;
                }

                hasHardwareReplacementsError = value;
                RaisePropertyChanged(() => HasHardwareReplacementsError);
            }
        }

        public bool HasLanguagesError
        {
            get { return hasLanguagesError; }
            set
            {
                if (hasLanguagesError == value)
                {
                    return;
                }

                hasLanguagesError = value;
                RaisePropertyChanged(() => HasLanguagesError);
            }
        }

        public ArchitectureType ArchitectureType
        {
            get { return architectureType; }
            set
            {
                if (architectureType == value)
                {
                    return;
                }

                architectureType = value;
                RaisePropertyChanged(() => ArchitectureType);
            }
        }

        public bool IsSingleNode { get; set; }

        /// <summary>
        /// Checks the format only and calls no service. A chassis id that is set and differs from
        /// ChassisId.Empty decides first, but a non-empty VIN then overrides it. A valid chassis id
        /// with a 16-character VIN gives false, an empty chassis id with a 17-character VIN gives
        /// true, and neither set gives false.
        /// </summary>
        public bool IsLocallyValid
        {
            get
            {
                bool isValid = false;

                if (ChassisId != null && ChassisId != Domains.ProductSoftwareDomain.ChassisId.Empty)
                {
                    isValid = ChassisId.IsValid;
                }

                if (!string.IsNullOrEmpty(VIN))
                {
                    isValid = VIN.Length == 17;
                }

                return isValid;
            }
        }

        /// <summary>
        /// The existing ChassisId instance is cleared in place rather than replaced, so it must not
        /// be null here. Collections, languages and ArchitectureType keep their values.
        /// </summary>
        public void Clear()
        {
            ChassisId.Clear();
            VIN = string.Empty;
            IsVcsValid = false;

            ClearErrors();
        }

        public void ClearErrors()
        {
            HasCampaignError = false;
            HasHardwareReplacementsError = false;
            HasLanguagesError = false;
        }

        /// <summary>
        /// BusinessArea is tested first and case-insensitively, so node is dereferenced only when
        /// BusinessArea matches one of the two areas, and node must then be non-null. Each area
        /// accepts exactly one fixed node id. Any other area, including null, gives false.
        /// </summary>
        public bool IsAndroidNode(Node node)
        {
            if (string.Equals(BusinessArea, "VCE", System.StringComparison.InvariantCultureIgnoreCase) &&
                node.NodeId.Equals(new Tea2PlusNodeId("19", "1", "0")))
            {
                return true;
            }
            else
            {
                if (string.Equals(BusinessArea, "VTC", System.StringComparison.InvariantCultureIgnoreCase) &&
                    node.NodeId.Equals(new Tea2PlusNodeId("21", "2", "0")))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// When this instance's chassis id has both series and number, the chassis ids decide and
        /// VINs are ignored. Otherwise the VINs are compared ordinally, so two products with
        /// empty-string VINs and incomplete chassis ids are equal. The branch is chosen from this
        /// instance alone, so a.Equals(b) and b.Equals(a) can compare different fields.
        /// </summary>
        public bool Equals(Product other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (ChassisId != null && !string.IsNullOrEmpty(ChassisId.ChassisSeries) && !string.IsNullOrEmpty(ChassisId.ChassisNumber))
            {
                return ChassisId.Equals(other.ChassisId);
            }

            return VIN == other.VIN;
        }

        /// <summary>
        /// The same reference, including both null, gives true. A null left side against a non-null
        /// right side gives false. Otherwise Equals(Product) decides, and it returns false for a
        /// null right side.
        /// </summary>
        public static bool operator ==(Product p1, Product p2)
        {
            if (ReferenceEquals(p1, p2))
            {
                return true;
            }

            if ((object)p1 == null)
            {
                return false;
            }

            return p1.Equals(p2);
        }

        public static bool operator !=(Product p1, Product p2)
        {
            return !(p1 == p2);
        }

        public override string ToString()
        {
            // A product whose chassis id passes ChassisId.IsNullOrEmpty and whose VIN is blank
            // prints "Chassis Id: <Empty> - VIN: <Empty>".
            string chassisId = ChassisId.IsNullOrEmpty(ChassisId) ? "<Empty>" : ChassisId.ToString();
            string vin = string.IsNullOrWhiteSpace(VIN) ? "<Empty>" : VIN;

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Chassis Id: {0} - VIN: {1}", chassisId, vin);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Demands the exact runtime type Product, so an instance of a derived class never
            // equals a Product through this overload.
            return obj.GetType() == typeof(Product) && Equals((Product)obj);
        }

        public override int GetHashCode()
        {
            // Mirrors Equals: a chassis id with both series and number feeds the hash, otherwise
            // the VIN does, with 0 for null.
            int finalHashCode;
            if (ChassisId != null && !string.IsNullOrEmpty(ChassisId.ChassisSeries) && !string.IsNullOrEmpty(ChassisId.ChassisNumber))
            {
                finalHashCode = ChassisId.GetHashCode();
            }
            else
            {
                finalHashCode = VIN != null ? VIN.GetHashCode() : 0;
            }

            return finalHashCode;
        }
    }
}
