/*
 * Text box that validates its bound parameter value when focus leaves it, but only if the text
 * changed since the control loaded. Validation goes through a parameter action view model found by
 * walking up the visual tree to a parameter list or complex parameter view, and the result is
 * cached after the first successful lookup. When validation fails, focus is queued back to the
 * box, so the user stays in the field until the value passes. Loaded records the starting text and
 * TextChanged compares against it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Ui.Common.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    internal class TextBoxWithValidationUserControl : TextBoxWithDebouncingUserControl
    {
        /// <summary>
        /// Registered with a null default; the lost-focus check reads the parameter value from
        /// DataContext instead.
        /// </summary>
        public static readonly DependencyProperty ParameterValueProperty = DependencyProperty.Register(
            "ParameterValue", typeof(IParameterValue), typeof(TextBoxWithValidationUserControl), new PropertyMetadata(null));

        private IParameterActionViewModel viewModel;

        /// <summary>
        /// True only while the text differs from the text seen at load. Example: loaded with "5",
        /// typing "6" sets it true; changing back to "5" sets it false again, so no validation
        /// runs.
        /// </summary>
        private bool hasNewText;

        private string originalText;

        /// <summary>
        /// Parameterless constructor for XAML, which passes the shared ViewManager.Instance.
        /// </summary>
        public TextBoxWithValidationUserControl()
            : this(ViewManager.Instance)
        {
        }

        public TextBoxWithValidationUserControl(IViewManager viewManager)
        {
            this.InitializeComponent();
            this.LostFocus += this.TextBoxWithValidationUserControl_LostFocus;
            this.Loaded += this.TextBoxWithValidationUserControl_Loaded;
            this.TextChanged += this.TextBoxWithValidationUserControl_TextChanged;
        }

        private void TextBoxWithValidationUserControl_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Null text counts as unchanged.
            this.hasNewText = this.Text != null && !this.Text.Equals(this.originalText);
        }

        private void TextBoxWithValidationUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.hasNewText = false;
            this.originalText = this.Text;
        }

        private void TextBoxWithValidationUserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            var parameterValue = this.DataContext as IParameterValue;
            // Validation runs only while the window is active, so switching to another application
            // does not trigger validation or pull focus back.
            if (window != null && window.IsActive)
            {
                // A failed lookup leaves the field null, so it is retried on the next focus loss.
                if (this.viewModel == null)
                {
                    this.viewModel = this.FindViewModel();
                }

                if (this.viewModel != null && parameterValue != null && this.hasNewText == true && !this.viewModel.Validate(parameterValue))
                {
                    // Focus is queued on the dispatcher so it runs after the current focus change
                    // has finished, rather than inside the LostFocus handler itself. The caret
                    // moves to the end at once.
                    this.Dispatcher.BeginInvoke(
                        new ThreadStart(() =>
                        {
                            this.Focus();
                        }));
                    this.CaretIndex = this.Text.Length;
                }
            }
        }

        private IParameterActionViewModel FindViewModel()
        {
            // A parameter list ancestor takes priority. The complex parameter view is searched
            // only when there is no list control, so a list control whose DataContext is not a
            // listing view model yields null without trying the complex view.
            var control = UiHelper.FindVisualParent<ParameterListControl>(this);
            if (control != null)
            {
                var listingViewModel = control.DataContext as IParameterListingViewModel;
                if (listingViewModel != null)
                {
                    return listingViewModel.ParameterActionViewModel;
                }
            }
            else
            {
                var complexControl = UiHelper.FindVisualParent<ComplexParameterView>(this);
                if (complexControl != null)
                {
                    var complexViewModel = complexControl.DataContext as IComplexParameterViewModel;
                    if (complexViewModel != null)
                    {
                        return complexViewModel.ParameterActionViewModel;
                    }
                }
            }

            return null;
        }
    }
}
