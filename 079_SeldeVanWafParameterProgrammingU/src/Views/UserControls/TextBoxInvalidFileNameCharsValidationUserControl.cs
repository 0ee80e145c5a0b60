/*
 * A debouncing text box that keeps characters not allowed in file names out of its text. Typed
 * input that contains such a character is rejected before it reaches the box, and text arriving by
 * other routes, such as pasting or binding, has those characters stripped after each change.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    internal class TextBoxInvalidFileNameCharsValidationUserControl : TextBoxWithDebouncingUserControl
    {
        public TextBoxInvalidFileNameCharsValidationUserControl() : base()
        {
            InitializeComponent();

            this.PreviewTextInput += TextBoxSpecialCharValidationUserControl_PreviewTextInput;
            this.TextChanged += TextBoxSpecialCharValidationUserControl_TextChanged;
        }

        private void TextBoxSpecialCharValidationUserControl_TextChanged(object sender, TextChangedEventArgs e)
        {
            var invalid = Path.GetInvalidFileNameChars();
            // Assigning Text raises TextChanged again, but that second pass finds nothing left to
            // remove, so the filtering does not keep repeating.
            this.Text = new string(this.Text.Where(c => !invalid.Contains(c)).ToArray());
        }

        private void TextBoxSpecialCharValidationUserControl_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var invalid = Path.GetInvalidFileNameChars();
            // The whole composition is rejected if any one of its characters is invalid; setting
            // Handled stops it from being inserted.
            if (e.Text.Any(c => invalid.Contains(c)))
            {
                e.Handled = true;
            }
        }
    }
}
