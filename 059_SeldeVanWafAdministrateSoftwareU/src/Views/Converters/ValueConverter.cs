/*
 * Holds independent WPF value converters used by the product software views to turn bound data
 * into display strings, visibility states and image sources. The converters keep no shared state;
 * the only setting is VisibilityConverter's Invert, which is set on each instance. Most results
 * come from the UiTexts and Texts resource lookups or from the Images helper. No converter writes
 * back to its source: ConvertBack either returns UnsetValue or throws NotSupportedException, so
 * the bindings must stay one-way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.Utility.Ui;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using ProductSoftwareDomain = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.ProductHistory.Services;
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Converters
{
    /// <summary>
    /// Formats a value using the ConverterParameter as its format string. TimeSpan and float values
    /// use their own ToString overloads, and any other value goes through composite formatting. For
    /// example, parameter "{0:N0} MB" with 1234 under en-US gives "1,234 MB". With no parameter,
    /// the value's plain ToString is returned.
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class DownloadMetaDataStringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringFormat = parameter as string;
            if (!string.IsNullOrEmpty(stringFormat))
            {
                // A TimeSpan parameter must be a format that TimeSpan.ToString accepts, not a
                // composite "{0:...}" string; one it rejects falls back to the default form below.
                if (value is TimeSpan)
                {
                    return ConvertTimeSpan((TimeSpan)value, stringFormat);
                }

                if (value is float)
                {
                    return ConvertFloat((float)value, stringFormat, culture);
                }

                return string.Format(culture, stringFormat, value);
            }

            return value.ToString();
        }

        /// <summary>
        /// If TimeSpan.ToString(format) throws FormatException, the default constant form is
        /// returned instead, e.g. "01:02:03" for one hour, two minutes and three seconds.
        /// </summary>
        private string ConvertTimeSpan(TimeSpan value, string format)
        {
            try
            {
                return value.ToString(format);
            }
            catch (FormatException)
            {
                // Invalid stringformat, return default
                return value.ToString();
            }
        }

        private string ConvertFloat(float value, string format, CultureInfo culture)
        {
            // NaN is replaced by 0, so with format "F1" a NaN value is shown as "0.0" instead of
            // the NaN symbol. The culture still chooses the decimal separator, e.g. 2.5 becomes
            // "2,5" under de-DE.
            float intValue = float.IsNaN(value) ? 0 : value; 
            try
            {
                return intValue.ToString(format, culture);
            }
            catch (FormatException)
            {
                // Invalid stringformat, return default             
                return intValue.ToString(culture);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Coverts TaskType to Visibility status.
    /// </summary>
    [ValueConversion(typeof(TaskTypes), typeof(Visibility))]
    public class VisibilityConverter : IValueConverter
    {
        /// <summary>
        /// When true, the computed result is swapped between Visible and Collapsed after the checks
        /// below.
        /// </summary>
        public bool Invert { get; set; }

        /// <summary>
        /// At most one check can match a given value, because a list, a bool and a string are
        /// different types. A non-empty IList, true, or a non-empty string gives Visible. Anything
        /// else, including null, numbers and empty lists, stays Collapsed. Hidden is never
        /// returned.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;

            IList items = value as IList;
            if (items != null)
            {
                visibility = items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            }

            if (value is bool)
            {
                visibility = (bool)value ? Visibility.Visible : Visibility.Collapsed;
            }

            string text = value as string;
            if (text != null)
            {
                visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
            }

            // Example: an empty list gives Collapsed, and with Invert set it gives Visible. An
            // unmatched value such as null is inverted the same way.
            return this.Invert ? (visibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed) : visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Converts operation into a short descriptive name.
    /// </summary>
    [ValueConversion(typeof(ProductSoftwareDomain.Operation), typeof(string))]
    public class PackageOperationValueConverter : IValueConverter
    {
        /// <summary>
        /// The value is cast directly, so it must be an Operation. Campaign maps to the campaign ID
        /// label, and both kit kinds share the accessory kit number label. Every other operation
        /// falls to the unknown text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((ProductSoftwareDomain.Operation)value)
            {
                case ProductSoftwareDomain.Operation.Campaign:
                return UiTexts.lblCampaignID;

                case ProductSoftwareDomain.Operation.Kit:
                case ProductSoftwareDomain.Operation.OfflineKit:                    
                    return UiTexts.lblAccessoryKitNumber;                    

                default:
                    return UiTexts.strUnknown;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Converts Language Code to language string e.g.: 'en' -> English, 'en-US' -> English (United States).
    /// </summary>
    [DebuggerNonUserCodeAttribute]
    public class LanguageValueConverter : IValueConverter
    {
        /// <summary>
        /// Builds resource keys from the code and looks them up through Texts.GetText. "de" looks
        /// up "strLanguagede". "en-US" looks up "strLanguageen" and "strCountryUS", and the two are
        /// joined through strLanguageFormat. Only the first two dash-separated parts are read, so
        /// in "zh-Hant-TW" the part "Hant" is used as the country. A null value throws inside the
        /// try, and that or any other exception produces an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                string languageCode = value.ToString();
                if (string.IsNullOrEmpty(languageCode))
                {
                    return string.Empty;
                }

                if (!(languageCode).Contains("-"))
                {
                    return Texts.GetText("strLanguage" + languageCode.ToLowerInvariant());
                }

                string[] cultureArray = languageCode.Split('-');
                string languagePart = Texts.GetText("strLanguage" + cultureArray[0].ToLowerInvariant());
                string countryPart = Texts.GetText("strCountry" + cultureArray[1].ToUpperInvariant());
                return string.Format(UiTexts.strLanguageFormat, languagePart, countryPart);
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts operation into text in the product software window.
    /// </summary>
    [DebuggerNonUserCodeAttribute]
    [ValueConversion(typeof(ProductSoftwareDomain.Operation), typeof(string))]
    public class OperationValueConverter : IValueConverter, IMultiValueConverter
    {
        /// <summary>
        /// Non-Operation input, including null, yields an empty string. Unknown maps to the
        /// "select" prompt. Operations without a case here, such as SingleUpdate or Warehouse, get
        /// the unknown text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is ProductSoftwareDomain.Operation))
                return string.Empty;

            switch ((ProductSoftwareDomain.Operation)value)
            {
                case ProductSoftwareDomain.Operation.Unknown:
                    return UiTexts.strSelect;

                case ProductSoftwareDomain.Operation.Update:
                    return UiTexts.strUpdate;

                case ProductSoftwareDomain.Operation.Refresh:
                    return UiTexts.strRefresh;

                case ProductSoftwareDomain.Operation.Replace:
                    return UiTexts.strReplace;

                case ProductSoftwareDomain.Operation.Campaign:
                    return UiTexts.strCampaign;                                                            
                case ProductSoftwareDomain.Operation.Kit:
                case ProductSoftwareDomain.Operation.OfflineKit:                    
                    return UiTexts.strAccessoryKit;

                case ProductSoftwareDomain.Operation.ForceVDA:
                    return UiTexts.strForceVDA;

                case ProductSoftwareDomain.Operation.ChangeLanguage:
                    return UiTexts.strChangeLanguage;

                default:
                    return UiTexts.strUnknown;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// The first value is parsed by its string form, so an Operation or its name string both
        /// work; a name that is not defined makes Enum.Parse throw. The second value supplies the
        /// number appended after a space: Campaign with "1234" gives the campaign header followed
        /// by " 1234". A null second value leaves just the trailing space. A null first value and
        /// any operation without a case give an empty string.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] != null)
            {
                ProductSoftwareDomain.Operation operation = (ProductSoftwareDomain.Operation)Enum.Parse(typeof(ProductSoftwareDomain.Operation), values[0].ToString());
                switch (operation)
                {                    
                    case ProductSoftwareDomain.Operation.Refresh:
                        return UiTexts.strReloadSoftware;

                    case ProductSoftwareDomain.Operation.Replace:
                        return UiTexts.strReplaceHardware;

                    case ProductSoftwareDomain.Operation.Update:
                    case ProductSoftwareDomain.Operation.SingleUpdate:
                        return UiTexts.strUpdateSoftware;

                    case ProductSoftwareDomain.Operation.Campaign:
                        return string.Format(UiTexts.hdrCampaign + " {0}", (values[1] != null) ? values[1].ToString() : string.Empty);

                    case ProductSoftwareDomain.Operation.Kit:
                    case ProductSoftwareDomain.Operation.OfflineKit:
                        return string.Format(UiTexts.strAccessoryKit + " {0}", (values[1] != null) ? values[1].ToString() : string.Empty);

                    case ProductSoftwareDomain.Operation.Warehouse:
                        return UiTexts.strWarehouse;

                    case ProductSoftwareDomain.Operation.ChangeLanguage:
                        return UiTexts.strChangeLanguage;

                    case ProductSoftwareDomain.Operation.PreReleaseVerification:
                        return UiTexts.strDesignUpdate;

                    case ProductSoftwareDomain.Operation.ResolveNode:
                        return UiTexts.strReplaceHardwareStep2;

                    case ProductSoftwareDomain.Operation.ResolveProduct:
                        return UiTexts.strSynchronizeControlUnitData;

                    case ProductSoftwareDomain.Operation.ServiceKit:
                        return string.Format(UiTexts.strServiceKit + " {0}", (values[1] != null) ? values[1].ToString() : string.Empty);

                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The multi-value form cannot be converted back and throws if a binding tries to.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts nodes to separated strings in the center in product software window.
    /// </summary>
    [DebuggerNonUserCodeAttribute]
    public class PackageNodesValueConverter : IValueConverter
    {
        /// <summary>
        /// Only an ObservableCollection of bool/Node pairs is accepted; any other type returns
        /// null. The bool key is ignored, and the node descriptions are joined with ", ", so nodes
        /// "A" and "B" give "A, B". An empty collection gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var nodes = value as ObservableCollection<KeyValuePair<bool, ProductSoftwareDomain.Node>>;
            if (nodes != null)
            {
                return string.Join(", ", nodes.Select(n => n.Value.Description).ToArray());
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts image names to image sources for xaml binding.
    /// </summary>
    [DebuggerNonUserCodeAttribute]
    public class ImageValueConverter : IValueConverter
    {
        /// <summary>
        /// Matches the value's string form against fixed names, using an exact case-sensitive
        /// comparison. Each name selects an image from one of three Images enums.
        /// "SmallMultipleNodes" selects the MeasuringValue small image. Null or any unmatched name
        /// returns null, so no image is shown.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString())
            {
                case "Application":
                    return Images.GetImageSource(Images.IconType.Application);
                case "Info":
                    return Images.GetImageSource(Images.IconType.Info);
                case "Question":
                    return Images.GetImageSource(Images.IconType.Question);
                case "Warning":
                    return Images.GetImageSource(Images.IconType.Warning);
                case "Error":
                    return Images.GetImageSource(Images.IconType.Error);
                case "Note":
                    return Images.GetImageSource(Images.ImageType.Note);
                case "SmallSearch":
                    return Images.GetImageSource(Images.ImageTypeSmall.Search);

                case "SmallLocked":
                    return Images.GetImageSource(Images.ImageTypeSmall.Locked);
                case "SmallExpand":
                    return Images.GetImageSource(Images.ImageTypeSmall.Expand);
                case "SmallCollapse":
                    return Images.GetImageSource(Images.ImageTypeSmall.Collapse);
                case "SmallOk":
                    return Images.GetImageSource(Images.ImageTypeSmall.Ok);
                case "SmallSendOrder":
                    return Images.GetImageSource(Images.ImageTypeSmall.SendOrder);

                case "SmallDownloadSession":
                    return Images.GetImageSource(Images.ImageTypeSmall.DownloadingSession);

                case "SmallMultipleNodes":
                    return Images.GetImageSource(Images.ImageTypeSmall.MeasuringValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Image sources cannot be turned back into names, so this throws if a binding tries to.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
