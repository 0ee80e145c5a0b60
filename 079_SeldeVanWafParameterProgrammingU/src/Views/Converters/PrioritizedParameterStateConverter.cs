/*
 * Reduces a combined ParameterState flags value to the single state shown for display, by checking
 * four flags in a fixed priority order, for one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters
{
    /// <summary>
    /// The attribute declares ParameterState as both the source and the target type for tooling; it
    /// does not change how conversion runs.
    /// </summary>
    [ValueConversion(typeof(ParameterState), typeof(ParameterState))]
    internal class PrioritizedParameterStateConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts a ParameterState value into another ParameterState for prioritized display depending on all ParameterState flags.
        /// </summary>
        /// <param name="value">ParameterState to convert.</param>
        /// <returns>Converted ParameterState.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Input that is not a ParameterState, including null, skips every check and falls
            // through to None.
            if (value is ParameterState)
            {
                ParameterState state = (ParameterState)value;

                // The first set flag wins, in the order ReadOnly, Inconsistent, OutOfRange,
                // Changed. For example, Changed | OutOfRange returns OutOfRange, and ReadOnly |
                // Changed returns ReadOnly. Reordering these blocks changes what the view shows.
                if (state.HasFlag(ParameterState.ReadOnly))
                {
                    return ParameterState.ReadOnly;
                }

                if (state.HasFlag(ParameterState.Inconsistent))
                {
                    return ParameterState.Inconsistent;
                }

                if (state.HasFlag(ParameterState.OutOfRange))
                {
                    return ParameterState.OutOfRange;
                }

                if (state.HasFlag(ParameterState.Changed))
                {
                    return ParameterState.Changed;
                }
            }

            // Also reached when none of the four checked flags is set in the value.
            return ParameterState.None;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // UnsetValue leaves the binding source untouched, so this converter only works in the
            // source-to-target direction.
            return DependencyProperty.UnsetValue;
        }

        #endregion IValueConverter implementation
    }
}
