/*
 * Code-behind for a user control that exposes a parameter value item and a parameter action as
 * dependency properties, so a parent view can bind both; the XAML stacks header, minimum, current
 * and maximum slots.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    public partial class ParameterValuesUserControl : UserControl
    {
        /// <summary>
        /// Registered with a null default, so Parameter reads null until a binding or setter
        /// supplies a value; every change is routed to OnChanged.
        /// </summary>
        public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register(nameof(Parameter), typeof(IParameterValueItem), typeof(ParameterValuesUserControl), new PropertyMetadata(null, OnChanged));
        /// <summary>
        /// Registered without metadata, so the default is null and no change callback runs.
        /// </summary>
        public static readonly DependencyProperty ParameterActionProperty = DependencyProperty.Register(nameof(ParameterAction), typeof(IParameterActionViewModel), typeof(ParameterValuesUserControl));

        public ParameterValuesUserControl()
        {
            this.InitializeComponent();
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newDataItem = e.NewValue;
            var oldDataItem = e.OldValue;
        }

        /// <summary>
        /// Internal CLR wrapper over GetValue and SetValue; XAML bindings use the dependency
        /// property directly, not this accessor.
        /// </summary>
        internal IParameterValueItem Parameter
        {
            get { return (IParameterValueItem)GetValue(ParameterProperty); }
            set { SetValue(ParameterProperty, value); }
        }

        internal IParameterActionViewModel ParameterAction
        {
            get { return (IParameterActionViewModel)GetValue(ParameterActionProperty); }
            set { SetValue(ParameterActionProperty, value); }
        }
    }
}
