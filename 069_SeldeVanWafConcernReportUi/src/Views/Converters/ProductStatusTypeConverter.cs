/*
 * Maps a ProductStatusType value to its UiCaptions text for display, in the same way as the
 * problem type converter, and only in one direction.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Views.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using SeldeVan.Waf.ConcernReport.Ui.Resources;
    using SeldeVan.Waf.ConcernReport.Ui.ViewModels;

    public class ProductStatusTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a ProductStatusType, such as null, is treated as the zero value
            // before matching.
            switch (value is ProductStatusType ? (ProductStatusType)value : 0)
            {
                case ProductStatusType.Unknown:
                    return UiCaptions.strMakeChoice;

                case ProductStatusType.GeneralQuestionFeedback:
                    return UiCaptions.strGeneralQuestionFeedbackProductStatusType;

                case ProductStatusType.ScheduledWorkshopVisit:
                    return UiCaptions.strScheduledWorkshopVisitProductStatusType;

                case ProductStatusType.UnscheduledWorkshopVisit:
                    return UiCaptions.strUnscheduledWorkshopVisitProductStatusType;

                // Only this caption has trailing whitespace removed before it is returned.
                case ProductStatusType.ProductStopped:
                    return UiCaptions.strProductStoppedProductStatusType.TrimEnd();


                // Values outside the listed members show as an empty string.
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws because the text cannot be turned back into a status.
            throw new NotSupportedException();
        }
    }
}
