/*
 * Pairs an architecture enum value with the label used to show it.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class Architecture
    {
        public string Label { get; private set; }
        public ArchitectureTypeEnum ArchitectureType { get; private set; }

        public Architecture(ArchitectureTypeEnum architectureType, string displayName)
        {
            ArchitectureType = architectureType;
            // A null or empty display name falls back to the enum member's name, so Label always
            // has text.
            Label = string.IsNullOrEmpty(displayName) ? ArchitectureType.ToString() : displayName;
        }

        /// <summary>
        /// Returns Label, so any text conversion of the object shows the label.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
    }
}
