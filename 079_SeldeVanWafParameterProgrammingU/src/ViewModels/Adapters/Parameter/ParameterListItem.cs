/*
 * Provides a plain list-row parameter item. It takes its domain parameter, original value and
 * authorization flags from an existing item and pairs them with a given current value.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class ParameterListItem : ParameterValueItem, IParameterListItem
    {
        /// <summary>
        /// ItemToolTip has only a private setter and is never assigned here, so it stays null.
        /// </summary>
        public string ItemToolTip { get; private set; }

        public ParameterListItem(IParameterItem source, IParameterValue value, IFunctionGroupFactory functionGroupFactory,
            IParameterValueFactory parameterValueFactory, IEqualityComparer<IParameterValue> parameterValueEqualityComparer)
            : base(source.Source, source.OriginalValue, value, functionGroupFactory, parameterValueFactory, source.IsRestricted,
            source.IsReadOnly, parameterValueEqualityComparer)
        {
        }
    }
}
