/*
 * Supplies six WPF binding definitions, for node, code, caption, minimum, maximum and unit, that a
 * view can apply.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Strategies
{
    using System.Windows.Data;

    internal interface IListingStrategy
    {
        BindingBase BindingToNode { get; }

        BindingBase BindingToCode { get; }

        BindingBase BindingToCaption { get; }

        BindingBase BindingToMinimum { get; }

        BindingBase BindingToMaximum { get; }

        BindingBase BindingToUnit { get; }
    }
}
