/*
 * Turns an operation status value and its operation type, supplied by a WPF multi-binding, into
 * the display object that OperationStatusConverterData.ConvertStatus returns for a requested kind
 * of status information. The converter parameter names that kind, and the two bound values feed
 * the lookup. Null is returned whenever the parameter or the values are unusable, so the binding
 * target shows nothing. Conversion is one-way only.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;

    #endregion

    /// <summary>
    ///     The converter to convert the success rate or agreement result into different UI displayed object media or text for product history summary view.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class OperationStatusValueConverter : IMultiValueConverter
    {
        #region Public Methods and Operators

        /// <summary>
        ///     The convert method to convert status to display.
        /// </summary>
        /// <param name="values">
        ///     The data about the OperationStatus, it should follow the order:
        ///     ["Success rate bool value" or "AgreementResult"] and [OperationType]
        /// </param>
        /// <param name="targetType">
        ///     The type of the binding target property.
        /// </param>
        /// <param name="parameter">
        ///     The converter parameter to use.
        /// </param>
        /// <param name="culture">
        ///     The culture to use in the converter.
        /// </param>
        /// <returns>
        ///     The success rate mage or text.
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            OperationStatusConverterData.StatusInformationType statusInformationType;
            // The parameter must be a string naming an
            // OperationStatusConverterData.StatusInformationType member, matched ignoring case. A
            // null parameter fails the parse and yields null, while a non-string parameter makes
            // the cast throw.
            if (!Enum.TryParse((string)parameter, true, out statusInformationType))
            {
                return null;
            }

            if (!this.IsValuesValid(values))
            {
                // If operation status information is not completed yet, do not convert
                return null;
            }

            // IsValuesValid only checks that the first value is non-null, so it must also be a
            // string here or the cast throws.
            return OperationStatusConverterData.ConvertStatus((string)values[0], (OperationTypes)values[1], statusInformationType);
        }
        #endregion

        #region Methods

        /// <summary>
        ///     Checks whether the expected values were passed to the converter.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns>True, if the values are valid, false otherwise.</returns>
        private bool IsValuesValid(IList<object> values)
        {
            // A multi-binding whose sources are not resolved yet passes
            // DependencyProperty.UnsetValue, which is not an OperationTypes, so this returns
            // false. For example {statusText, an OperationTypes value} passes, while {statusText,
            // UnsetValue} does not. Values after the second are ignored.
            return values != null && values.Count >= 2 && values[0] != null && values[1] is OperationTypes;
        }
        #endregion

        #region Implementation of IMultiValueConverter

        /// <summary>
        ///     Converting back is not supported.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Nothing, always throws.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Bindings using this converter must be one-way, because any write back to the sources
            // throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
