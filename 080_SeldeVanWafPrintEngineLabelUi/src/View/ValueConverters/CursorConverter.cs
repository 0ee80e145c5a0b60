/*
 * WPF converter that turns a boolean busy flag into a cursor. As a side effect it sets the
 * application-wide Mouse.OverrideCursor.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.View.ValueConverters
{
    internal class CursorConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// ProvideValue hands out this one shared instance, so every markup use of the extension
        /// reuses the same converter.
        /// </summary>
        private static readonly CursorConverter Instance = new CursorConverter();

        #region IValueConverter Members

        /// <summary>
        /// True gives the wait cursor, while null or false clears the override and gives the arrow.
        /// Any other non-null value fails the bool cast with InvalidCastException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // using global mouse cursor so that only one mouse cursor can exist,
            // no matter how many buttons have declarations in their commands that are true
            if (value != null && (bool)value)
            {
                Mouse.OverrideCursor = Cursors.Wait;

                return Cursors.Wait;
            }
            else
            {
                Mouse.OverrideCursor = null;

                return Cursors.Arrow;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region MarkupExtension Members

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Instance;
        }

        #endregion
    }
}
