/*
 * Turns a ProblemType value into its display caption from UiCaptions for one-way bindings; each
 * listed member has its own caption and anything else shows as an empty string.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Views.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using SeldeVan.Waf.ConcernReport.Ui.Resources;
    using SeldeVan.Waf.ConcernReport.Ui.ViewModels;

    public class ProblemTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a ProblemType, including null, is treated as the enum's zero
            // value and then goes through the same case matching.
            switch (value is ProblemType ? (ProblemType)value : 0)
            {
                case ProblemType.Unknown:
                    return UiCaptions.strMakeChoice;

                case ProblemType.InformationMissing:
                    return UiCaptions.strInformationMissingProblemType;

                case ProblemType.InformationError:
                    return UiCaptions.strInformationMismatchProblemType;

                case ProblemType.ImageMissing:
                    return UiCaptions.strPictureMissingProblemType;

                case ProblemType.OperationMissing:
                    return UiCaptions.strOperationMissingProblemType;

                case ProblemType.OperationError:
                    return UiCaptions.strOperationErrorProblemType;

                case ProblemType.Translation:
                    return UiCaptions.strTranslationProblemType;

                case ProblemType.JobCard:
                    return UiCaptions.strJobCardProblemType;

                case ProblemType.ApplicationRelated:
                    return UiCaptions.strApplicationRelatedProblemType;

                case ProblemType.ImprovementSuggestion:
                    return UiCaptions.strImprovementSuggestionProblemType;

                case ProblemType.Other:
                    return UiCaptions.strOther;

                // Numeric values that match no listed member give an empty string rather than
                // throwing.
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion runs only from the enum to text; a binding that writes the target back to
            // the source ends up here and throws.
            throw new NotSupportedException();
        }
    }
}
