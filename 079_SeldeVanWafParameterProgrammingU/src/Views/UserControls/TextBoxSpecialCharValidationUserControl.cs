/*
 * A debouncing text box that admits only ASCII letters, digits and whitespace. The pattern
 * [^0-9a-zA-Z\s]+ is used in two places: typed input matching it is blocked, and text that changes
 * by other means has every matching run removed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    public class TextBoxSpecialCharValidationUserControl : TextBoxWithDebouncingUserControl
    {
        public TextBoxSpecialCharValidationUserControl() : base()
        {
            InitializeComponent();

            this.PreviewTextInput += TextBoxSpecialCharValidationUserControl_PreviewTextInput;
            this.TextChanged += TextBoxSpecialCharValidationUserControl_TextChanged;
        }

        private void TextBoxSpecialCharValidationUserControl_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The IsMatch test skips the assignment when the text is already allowed. Because
            // assigning Text raises TextChanged again, this test is what ends the second pass.
            // Example: "Café 1!" becomes "Caf 1", since \s also keeps spaces but é is not in the
            // ASCII ranges.
            if (Regex.IsMatch(this.Text, "[^0-9a-zA-Z\\s]+"))
            {
                this.Text = Regex.Replace(this.Text, "[^0-9a-zA-Z\\s]+", "");
            }
        }

        private void TextBoxSpecialCharValidationUserControl_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // A composition containing any disallowed character is dropped whole; for example,
            // "a-" inserts nothing, not even the "a".
            if (Regex.IsMatch(e.Text, "[^0-9a-zA-Z\\s]+"))
            {
                e.Handled = true;
            }
        }
    }
}
