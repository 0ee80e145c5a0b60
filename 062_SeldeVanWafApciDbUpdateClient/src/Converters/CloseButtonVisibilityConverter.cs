/*
 * Decides whether the close button is shown from the update mode and the two update statuses. It
 * returns Visible or Collapsed, or DependencyProperty.UnsetValue when the input does not fit,
 * which makes WPF use the binding's fallback value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.ViewModels;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Converters
{
    internal class CloseButtonVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects exactly three values in the order mode, Apci status, ApciPlus status; any
            // other count yields UnsetValue.
            if (values == null || values.Length != 3)
            {
                Tracer.TraceVerbose("DependencyProperty.UnsetValue");
                return DependencyProperty.UnsetValue;
            }

            try
            {
                UpdateMode mode = (UpdateMode)values[0];

                UpdateProgressStatus apciStatus = (UpdateProgressStatus)values[1];
                UpdateProgressStatus apciPlusStatus = (UpdateProgressStatus)values[2];

                // Visible for Forced or PushedFromMenu mode, for either status Failed, or for a
                // partial ApciPlus result. For example, Pushed, Successful, PartiallySuccessful
                // gives Visible, but Pushed, PartiallySuccessful, Successful gives Collapsed.
                return (mode == UpdateMode.Forced || mode == UpdateMode.PushedFromMenu
                    || apciStatus == UpdateProgressStatus.Failed || apciPlusStatus == UpdateProgressStatus.Failed
                    || apciPlusStatus == UpdateProgressStatus.PartiallySuccessful)
                    ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception exception)
            {
                // The unboxing casts throw when a value is not the expected enum, such as an unset
                // value while a source is unresolved; this is traced and turned into UnsetValue.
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
