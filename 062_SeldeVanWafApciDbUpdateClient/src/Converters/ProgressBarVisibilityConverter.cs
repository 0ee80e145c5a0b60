/*
 * Computes a progress bar's visibility from a finished flag, an indeterminate flag and an optional
 * third flag, with verbose tracing on entry and exit of every call.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Converters
{
    internal class ProgressBarVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // If either of the first two values is not a bool, for example while still unset
                // during binding setup, the result is Visible.
                if (!(values[0] is bool) || !(values[1] is bool))
                {
                    return Visibility.Visible;
                }

                bool isFinished = (bool)values[0];
                bool indeterminate = (bool)values[1];
                // The third value is optional and counts only when it is a bool set to true.
                bool forceShowBar = values.Length > 2 && values[2] is bool && (bool)values[2];

                // Collapsed unless finished, not indeterminate and not forced: (true, false) gives
                // Visible, while (true, true) or (false, false) gives Collapsed.
                if (!isFinished || indeterminate || forceShowBar)
                {
                    return Visibility.Collapsed;
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
            return Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
