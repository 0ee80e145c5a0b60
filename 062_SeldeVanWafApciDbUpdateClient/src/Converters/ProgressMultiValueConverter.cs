/*
 * Formats a progress status line from a message, a patch index and total, and finished and
 * indeterminate flags. It returns UnsetValue when the inputs are missing or have the wrong type.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Converters
{
    public class ProgressMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // At least five values are needed; any extra values are ignored.
            if (values == null || values.Length < 5)
            {
                Tracer.TraceVerbose("DependencyProperty.UnsetValue");
                return DependencyProperty.UnsetValue;
            }

            try
            {
                // The casts unbox exactly, so index and total must arrive boxed as uint. An int
                // throws here, is traced, and gives UnsetValue.
                var statusMessage = (string) values[0];
                var index = (uint) values[1];
                var total = (uint) values[2];
                var isFinished = (bool) values[3];
                var isIndeterminate = (bool) values[4];

                // Finished wins over indeterminate: a message of Downloading gives
                // "Downloading..." whatever the other flag says.
                if (isFinished)
                {
                    return $"{statusMessage}...";
                }

                // An indeterminate step shows the bare message, with no counter and no trailing
                // dots.
                if (isIndeterminate)
                {
                    return statusMessage;
                }

                // With index 3 and total 12 the result is "Msg (3/12)..."; a total of zero drops
                // the counter and leaves "Msg...".
                if (total > 0)
                {
                    return $"{statusMessage} ({index}/{total})...";
                }

                return $"{statusMessage}...";
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return DependencyProperty.UnsetValue;
            }
           
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
