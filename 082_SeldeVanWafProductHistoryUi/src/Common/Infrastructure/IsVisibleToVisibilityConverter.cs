/*
 * Maps a nullable bool to a Visibility, with a separately configurable result for true, false and
 * null. ConvertBack maps a Visibility back to a nullable bool. By default, true shows the element,
 * and false or null collapse it.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class IsVisibleToVisibilityConverter : IValueConverter
    {
        public IsVisibleToVisibilityConverter()
        {
            VisibleState = Visibility.Visible;
            // HiddenState and NullState share Collapsed by default. ConvertBack therefore matches
            // Collapsed to HiddenState first and returns false, never null.
            HiddenState = NullState = Visibility.Collapsed;
        }

        [DefaultValue(Visibility.Visible)]
        public Visibility VisibleState { get; set; }

        [DefaultValue(Visibility.Collapsed)]
        public Visibility HiddenState { get; set; }

        [DefaultValue(Visibility.Collapsed)]
        public Visibility NullState { get; set; }

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Only a bool or null is accepted; a value of any other type throws rather than
            // picking one of the states.
            if (!(value is bool) && value != null)
            {
                throw new ArgumentException("Value must be of type bool or null.", nameof(value));
            }

            bool? boolValue = (bool?)value;

            return boolValue.HasValue ?
                        ((boolValue.Value) ? VisibleState : HiddenState) :
                        NullState;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            if (!(value is Visibility))
            {
                throw new ArgumentException(
                    "Value must be of type System.Windows.Visibility.",
                    nameof(value));
            }

            Visibility val = (Visibility)value;

            // VisibleState is checked before HiddenState, so when two states are set to the same
            // Visibility the earlier check wins. A value that matches neither gives null.
            if (val == VisibleState)
            {
                return (bool?)(true);
            }

            if (val == HiddenState)
            {
                return (bool?)(false);
            }

            return (bool?)null;
        }
    }
}
