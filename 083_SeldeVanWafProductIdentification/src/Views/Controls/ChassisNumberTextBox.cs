/*
 * A text box that lets only digit characters in. Typed text is rejected when it holds any
 * non-digit, the space key is blocked separately in the key preview handler, and a paste is
 * cancelled unless the pasted data is a string made only of digits.
 */
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Controls
{
    [ExcludeFromCodeCoverage]
    public class ChassisNumberTextBox : TextBox
    {
        public ChassisNumberTextBox()
        {
            DataObject.AddPastingHandler(this, OnPasting);
        }

        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            // Data not offered as a string, such as an image or file list, goes to the else branch
            // and is cancelled. An empty pasted string has no non-digit and is let through.
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var pastedText = (string)e.DataObject.GetData(typeof(string));
                if (HasNonDigitChars(pastedText))
                {
                    e.CancelCommand();
                    return;
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);

            // Setting Handled to true stops the text from being inserted; for example "12a"
            // matches and is dropped, while "7" is kept.
            e.Handled = HasNonDigitChars(e.Text);
        }

        private static bool HasNonDigitChars(string text)
        {
            // \D matches any character that is not a decimal digit, so one letter, space or sign
            // anywhere is enough to reject the whole text.
            var reg = new Regex(@"\D");
            return reg.IsMatch(text);
        }
    }
}
