/*
 * Resolves an operation's status name into one of three kinds of display data: a localized title,
 * an image resource name or a tooltip. Three parallel arrays hold this data, indexed by the
 * PossibleStatus number, and StatusData selects the array by StatusInformationType. The string
 * overload turns the status name into a PossibleStatus and handles empty and unknown names, then
 * delegates to the enum overload. The enum overload applies per-operation rules. LongReflashing
 * reads the full table. For other operation types, Cancelled, Pass and Fail get special tooltips,
 * and the remaining statuses get the not-found image and tooltip.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
    using static SeldeVan.Waf.Utility.Ui.Images;

    internal static class OperationStatusConverterData
    {
        /// <summary>
        /// The numeric values are used as indexes into StatusTitles, StatusImages and
        /// StatusToolTips. The members must therefore stay numbered 0 to 9 in this order, and each
        /// array must keep one entry per member in the same order.
        /// </summary>
        internal enum PossibleStatus
        {
            Cancelled = 0,

            Default = 1,

            Fail = 2,

            NoFaultFound = 3,

            Pass = 4,

            Unknown = 5,

            VerifyFail = 6,

            VerifyPass = 7,

            VerifyUnknown = 8,

            /// <summary>
            /// Used only to tell that a status is not recognized
            /// </summary>
            StatusNotFound = 9
        }

        /// <summary>
        /// Selects which of the three parallel arrays ConvertStatus reads from.
        /// </summary>
        public enum StatusInformationType
        {
            Image,

            StatusTitle,

            ToolTip
        }

        /// <summary>
        /// Built once from the enum names, so lookups need the exact, case-sensitive member name,
        /// e.g. "Pass" matches and "pass" does not. The text "StatusNotFound" is also a key.
        /// </summary>
        private static readonly Dictionary<string, PossibleStatus> NameToPossibleStatusMap = Enum.GetNames(typeof(PossibleStatus)).ToDictionary(c => c, name => (PossibleStatus)Enum.Parse(typeof(PossibleStatus), name));

        /// <summary>
        /// Titles in PossibleStatus order. The last entry is empty, so a status that is not found
        /// shows no title.
        /// </summary>
        private static readonly string[] StatusTitles = { UiTexts.strOperationStatus_Cancelled,
                                                          UiTexts.strOperationStatus_Default,
                                                          UiTexts.strOperationStatus_Fail,
                                                          UiTexts.strOperationStatus_NoFaultFound,
                                                          UiTexts.strOperationStatus_Pass,
                                                          UiTexts.strOperationStatus_Unknown,
                                                          UiTexts.strOperationStatus_VerifyFail,
                                                          UiTexts.strOperationStatus_VerifyPass,
                                                          UiTexts.strOperationStatus_VerifyUnknown,
                                                          string.Empty };

        /// <summary>
        /// Each image name is the ImageTypeSmall type name, a dot and the member, e.g.
        /// "ImageTypeSmall.Fail". The last entry is null, so a status that is not found gets no
        /// image name.
        /// </summary>
        private static readonly string[] StatusImages = { typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.Cancelled,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.Pass,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.Fail,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.NoFaultFound,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.Pass,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.Unknown,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.VerifyFail,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.VerifyPass,
                                                          typeof(ImageTypeSmall).Name + "." + ImageTypeSmall.VerifyUnknown,
                                                          null };

        /// <summary>
        /// Tooltips in PossibleStatus order. The Fail slot uses the operation-failed text, and the
        /// last entry is empty.
        /// </summary>
        private static readonly string[] StatusToolTips = { UiTexts.strCancelled_Tip,
                                                            UiTexts.strDefault_Tip,
                                                            UiTexts.strOperationFailed,
                                                            UiTexts.strNoFaultFound_Tip,
                                                            UiTexts.strPass_Tip,
                                                            UiTexts.strUnknown_Tip,
                                                            UiTexts.strVerifyFail_Tip,
                                                            UiTexts.strVerifyPass_Tip,
                                                            UiTexts.strVerifyUnknown_Tip,
                                                            string.Empty };

        /// <summary>
        /// Keyed by StatusInformationType, so StatusData[type][(int)status] reads one cell of a
        /// type-by-status table.
        /// </summary>
        private static readonly Dictionary<StatusInformationType, string[]> StatusData = new Dictionary<StatusInformationType, string[]>
                                                                                                             {
                                                                                                                 {
                                                                                                                     StatusInformationType.Image,
                                                                                                                     StatusImages
                                                                                                                 },
                                                                                                                 {
                                                                                                                     StatusInformationType.StatusTitle,
                                                                                                                     StatusTitles
                                                                                                                 },
                                                                                                                 {
                                                                                                                     StatusInformationType.ToolTip,
                                                                                                                     StatusToolTips
                                                                                                                 }
                                                                                                             };

        public static object ConvertStatus(
            string status,
            OperationTypes operationType,
            StatusInformationType statusInformationReturnType)
        {
            // A null or empty status returns the not-found cell: an empty title or tooltip, or a
            // null image name.
            if (string.IsNullOrEmpty(status))
            {
                return StatusData[statusInformationReturnType][(int)PossibleStatus.StatusNotFound];
            }

            PossibleStatus possibleStatus;
            // Unrecognized text is traced as a warning. For a title or tooltip, the raw text
            // itself is returned, so "Aborted" is shown as "Aborted". For an image, the null
            // not-found name is returned.
            if (NameToPossibleStatusMap.TryGetValue(status, out possibleStatus) == false)
            {
                Tracer.TraceWarning(@"Not expected status ""{0}""", status);
                return statusInformationReturnType != StatusInformationType.Image ? (object)status : StatusData[statusInformationReturnType][(int)PossibleStatus.StatusNotFound];
            }

            return ConvertStatus(possibleStatus, operationType, statusInformationReturnType);
        }

        /// <summary>
        /// Takes an already parsed status. A number outside 0 to 9 cast to PossibleStatus would
        /// index past the arrays and throw IndexOutOfRangeException.
        /// </summary>
        public static object ConvertStatus(
            PossibleStatus possibleStatus,
            OperationTypes operationType,
            StatusInformationType statusInformationReturnType)
        {
            // For LongReflashing, the table is read directly for every status, so Default,
            // NoFaultFound, Unknown and the Verify statuses get their own images and tooltips.
            if (operationType == OperationTypes.LongReflashing)
            {
                return StatusData[statusInformationReturnType][(int)possibleStatus];
            }

            // For other operation types, Cancelled, Pass and Fail keep their table title and image
            // but swap in operation-specific tooltip texts.
            switch (possibleStatus)
            {
                case PossibleStatus.Cancelled:
                    return
                        statusInformationReturnType != StatusInformationType.ToolTip
                            ? (object)StatusData[statusInformationReturnType][(int)possibleStatus]
                            : UiTexts.strOperationCancelled;

                case PossibleStatus.Pass:
                    return
                        statusInformationReturnType != StatusInformationType.ToolTip
                            ? (object)StatusData[statusInformationReturnType][(int)possibleStatus]
                            : UiTexts.strOperationPassed;

                case PossibleStatus.Fail:
                    return
                        statusInformationReturnType != StatusInformationType.ToolTip
                            ? (object)StatusData[statusInformationReturnType][(int)possibleStatus]
                            : UiTexts.strOperationFailed;

                // Every other status keeps its own title but gets the null not-found image and an
                // empty tooltip. For example, VerifyPass on a non-reflashing operation shows its
                // title with no icon.
                default:
                    return
                        statusInformationReturnType != StatusInformationType.StatusTitle
                            ? (object)StatusData[statusInformationReturnType][(int)PossibleStatus.StatusNotFound]
                            : StatusData[statusInformationReturnType][(int)possibleStatus];
            }
        }
    }
}
