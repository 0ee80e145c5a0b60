/*
 * Switches a template name between a read-only text block and an editable text box, both looked up
 * by name from the XAML. A new DataContext that is a template with an empty name opens editing;
 * anything else shows the text block. Clicking the name opens editing. When focus leaves the box,
 * the text block comes back only if the template reports its name as valid, so an invalid name
 * stays editable.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [ExcludeFromCodeCoverage]
    public partial class TemplateNameUserControl
    {
        public TemplateNameUserControl()
        {
            this.InitializeComponent();
            this.DataContextChanged += this.TemplateNameUserControl_DataContextChanged;
        }

        private void TemplateNameUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext or one that is not a template also ends up showing the text
            // block.
            var templateName = e.NewValue as ITemplate;
            if (templateName != null && string.IsNullOrEmpty(templateName.Name))
            {
                this.ActivateTextBox();
            }
            else
            {
                this.ActivateTextBlock();
            }
        }

        /// <summary>
        /// Mouse handler wired from the XAML markup; it opens editing.
        /// </summary>
        protected void Activate_NameTextBoxName(object sender, MouseButtonEventArgs e)
        {
            this.ActivateTextBox();
        }

        protected void NameTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if ((this.DataContext as ITemplate).NameValidationResult == TemplateNameValidationResult.Valid)
            {
                this.ActivateTextBlock();
            }
        }

        private void ActivateTextBlock()
        {
            var templateNameTextBox = (TextBox)this.FindName("TemplateNameTextBox");
            var templateNameTextBlock = (TextBlock)this.FindName("TemplateNameTextBlock");
            templateNameTextBox.Visibility = Visibility.Collapsed;
            templateNameTextBlock.Visibility = System.Windows.Visibility.Visible;
        }

        private void ActivateTextBox()
        {
            var templateNameTextBox = (TextBox)this.FindName("TemplateNameTextBox");
            var templateNameTextBlock = (TextBlock)this.FindName("TemplateNameTextBlock");

            // Only one of the two elements is visible at any time; Collapsed also frees the layout
            // space of the hidden one.
            templateNameTextBox.Visibility = Visibility.Visible;
            templateNameTextBlock.Visibility = System.Windows.Visibility.Collapsed;

            // Focus goes to the box and the caret moves to the end of the existing text, so typing
            // continues the name rather than inserting before it.
            templateNameTextBox.Focus();
            templateNameTextBox.CaretIndex = templateNameTextBox.Text.Length;
        }
    }
}
