namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;

    /// <summary>
    /// Represents a parameter node list item view model that reflects characteristics of an corresponding inconsistent parameter node of the business 
    /// logic.
    /// </summary>
    internal class InconsistentParameter : ParameterItem, IInconsistentParameter
    {
        private IEnumerable<IParameterNodeListItem> parameterNodes;

        /// <summary>
        /// Gets the parameter nodes.
        /// </summary>
        /// <value>
        /// The parameter nodes.
        /// </value>
        public IEnumerable<IParameterNodeListItem> ParameterNodes
        {
            get
            {
                return parameterNodes;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InconsistentParameter"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="functionGroupFactory">The function group factory.</param>
        /// <param name="parameterValueFactory">The parameter value factory.</param>
        /// <param name="parameterItemFactory">The parameter item factory.</param>
        internal InconsistentParameter(IParameterItem source, IFunctionGroupFactory functionGroupFactory,
            IParameterValueFactory parameterValueFactory, IParameterItemFactory parameterItemFactory)
            : base(source.Source, source.OriginalValue, functionGroupFactory, parameterValueFactory, source.IsRestricted, source.IsReadOnly)
        {
            this.parameterNodes = Source.NodeValues.Select(node =>
                parameterItemFactory.CreateParameterNodeListItem(source, node));
        }
    }
}
