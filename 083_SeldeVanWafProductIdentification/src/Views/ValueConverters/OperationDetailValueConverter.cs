/*
 * A multi-binding converter that turns an operation type into the label shown for an operation.
 * values[0] is read through its string form and parsed to OperationTypeEnum. values[1] is used
 * only for campaign, accessory kit and service kit operations, where it is appended after the
 * label. A null or unset first value, or an unlisted operation, gives an empty string.
 */
using System;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductService.Services;
using System.Windows.Data;
using System.Globalization;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.ValueConverters
{
    public class OperationDetailValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // At least one value must be bound. Enum.Parse accepts a member name or a numeric
            // string, so either an enum value or its name works. A text that is neither makes
            // Enum.Parse throw.
            if (values[0] != null && values[0] != System.Windows.DependencyProperty.UnsetValue)
            {
                switch ((OperationTypeEnum)Enum.Parse(typeof(OperationTypeEnum), values[0].ToString()))
                {
                    case OperationTypeEnum.ConfigureNewProduct:
                        return UiTexts.strReloadSoftware;
                    case OperationTypeEnum.ReplaceFromInstalled:
                        return UiTexts.strReplaceHardware;
                    case OperationTypeEnum.UpdateSoftware:
                    // Both operation kinds share the update software label.
                    case OperationTypeEnum.Change:
                        return UiTexts.strUpdateSoftware;
                    case OperationTypeEnum.Campaign:
                        // The second value follows the label after a space. For example, a second
                        // value of 42 gives the campaign header text, then " 42". A null second
                        // value leaves the label with a trailing space.
                        return string.Format(UiTexts.hdrCampaign + " {0}", values[1] != null ? values[1].ToString() : string.Empty);
                    case OperationTypeEnum.AccessoryKit:
                        return string.Format(UiTexts.strAccessoryKit + " {0}", values[1] != null ? values[1].ToString() : string.Empty);
                    case OperationTypeEnum.WarehouseCorrection:
                        return UiTexts.strWarehouse;
                    case OperationTypeEnum.ChangeDefaultOption:
                        return UiTexts.strChangeLanguage;
                    case OperationTypeEnum.DesignUpdate:
                        return UiTexts.strDesignUpdate;
                    case OperationTypeEnum.ReplaceFromInstalledStep2:
                        return UiTexts.strReplaceHardwareStep2;
                    case OperationTypeEnum.SynchronizeControlUnitDataWithProductionData:
                        return UiTexts.strSynchronizeControlUnitData;
                    case OperationTypeEnum.ServiceKit:
                        return string.Format(UiTexts.strServiceKit + " {0}", values[1] != null ? values[1].ToString() : string.Empty);
                    // Operation types with no case here show no text.
                    default:
                        return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Throwing here makes the multi-binding one-way only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
