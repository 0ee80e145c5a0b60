/*
 * Produces display text for a module's part number or serial number, chosen by NumberToConvert.
 * For modules whose Type is "subhw" in any case, a number made only of zeros is shown as the
 * localized invalid text. Other modules show the number as stored. A value that is not a
 * Ui.Domain.HwSwModule gives an empty string. The converter is one-way.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
    using SeldeVan.Waf.Services.Common;

    [ValueConversion(typeof(HwSwModule), typeof(string))]
    public class SubHwPartSerialNumberConverter : IValueConverter
    {
        /// <summary>
        /// The enum starts at 1, so an unset property holds 0 and Convert throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ConvertNumber NumberToConvert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hwSwModule = value as Ui.Domain.HwSwModule;
            if (hwSwModule == null)
            {
                return string.Empty;
            }

            switch (NumberToConvert)
            {
                case ConvertNumber.PartNumber:
                    // Empty part numbers return early, so the all-zero check below only ever sees
                    // non-empty text.
                    if (string.IsNullOrEmpty(hwSwModule.PartNumber))
                    {
                        return string.Empty;
                    }

                    if (IsSubHw(hwSwModule) && IsInvalidNumber(hwSwModule.PartNumber))
                    {
                        return UiTexts.strInvalid;
                    }

                    return hwSwModule.PartNumber;

                case ConvertNumber.SerialNumber:
                    // Serial numbers skip the empty check. An empty serial on a sub-hardware
                    // module therefore counts as all zeros and shows as invalid. Modules with the
                    // Amazon architecture always show their serial as stored.
                    if (IsSubHw(hwSwModule) && IsInvalidNumber(hwSwModule.SerialNumber)
                        && hwSwModule.ArchitectureType != ArchitectureType.Amazon)
                    {
                        return UiTexts.strInvalid;
                    }

                    return hwSwModule.SerialNumber;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private bool IsSubHw(Ui.Domain.HwSwModule hwSwModule)
        {
            return hwSwModule.Type != null && hwSwModule.Type.Equals("subhw", StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsInvalidNumber(string number)
        {
            // All returns true for an empty string, so "" counts as invalid, while null does not.
            return number != null && number.All(x => x == '0');
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        public enum ConvertNumber
        {
            PartNumber = 1,

            SerialNumber
        }
    }
}
