/*
 * WPF user control whose code-behind loads its XAML and exposes a bindable Parameter dependency
 * property holding an IParameterValueItem.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
	[ExcludeFromCodeCoverage]
	internal partial class PasswordParameterButtonUserControl : UserControl
	{
		/// <summary>
		/// Registered without metadata, so the default is null and there is no change callback.
		/// </summary>
		public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register("Parameter", typeof(IParameterValueItem),
			typeof(PasswordParameterButtonUserControl));

		public PasswordParameterButtonUserControl()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Wrapper over ParameterProperty, so code and bindings share one stored value.
		/// </summary>
		internal IParameterValueItem Parameter
		{
			get { return (IParameterValueItem)GetValue(ParameterProperty); }
			set { SetValue(ParameterProperty, value); }
		}
	}
}
