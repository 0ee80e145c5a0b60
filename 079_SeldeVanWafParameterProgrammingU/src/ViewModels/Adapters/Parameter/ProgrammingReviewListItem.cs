/*
 * Presents a parameter with a proposed changed value and an optional commercial part number for
 * review; the item is read-only and SetValue does nothing.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class ProgrammingReviewListItem : ParameterValueItem, IProgrammingReviewListItem
    {
        public string CommercialPartNumber { get; private set; }

        public bool IsChargeable
        {
            get
            {
                // Chargeable exactly when a part number is present; null or empty means not
                // chargeable.
                return !string.IsNullOrEmpty(CommercialPartNumber);
            }
        }

        /// <summary>
        /// This hides the base property with a constant true. Callers using IParameterItem still
        /// reach the base value, which the constructor also passes as true.
        /// </summary>
        public new bool IsReadOnly { get { return true; } }

        internal ProgrammingReviewListItem(IParameterItem source, IParameterValue changed, string partNumber,
            IFunctionGroupFactory functionGroupFactory, IParameterValueFactory parameterValueFactory,
            IEqualityComparer<IParameterValue> parameterValueEqualityComparer)
            : base(source.Source, source.OriginalValue, changed, functionGroupFactory, parameterValueFactory, source.IsRestricted, true,
            parameterValueEqualityComparer)
        {
            this.CommercialPartNumber = partNumber;
        }

        public override void SetValue(IParameterValue value)
        {
        }
    }
}
