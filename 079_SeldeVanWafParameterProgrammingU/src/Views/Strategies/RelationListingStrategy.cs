namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Strategies
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Data;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;

    /// <summary>
    /// Provides the specific columns and binding for a specific view.
    /// </summary>
    /// <remarks>
    /// The view is relation listing.
    /// </remarks>
    [ExcludeFromCodeCoverage]
    internal class RelationListingStrategy : IListingStrategy
    {
        /// <summary>
        /// Gets the binding to node.
        /// </summary>
        public BindingBase BindingToNode
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the binding to code.
        /// </summary>
        /// <value>The binding.</value>
        public BindingBase BindingToCode
        {
            get { return new Binding("Parameter.Code"); }
        }

        /// <summary>
        /// Gets the binding to caption.
        /// </summary>
        /// <value>The binding.</value>
        public BindingBase BindingToCaption
        {
            get { return new Binding("Parameter.Caption"); }
        }

        /// <summary>
        /// Gets the binding to minimum.
        /// </summary>
        /// <value>The binding.</value>
        public BindingBase BindingToMinimum
        {
            get { return new Binding("Parameter.Minimum"); }
        }

        /// <summary>
        /// Gets the binding to maximum.
        /// </summary>
        /// <value>The binding.</value>
        public BindingBase BindingToMaximum
        {
            get { return new Binding("Parameter.Maximum"); }
        }

        /// <summary>
        /// Gets the binding to unit caption.
        /// </summary>
        /// <value>The binding.</value>
        public BindingBase BindingToUnit
        {
            get { return new Binding("Parameter.Value.Unit.Caption"); }
        }
    }
}
