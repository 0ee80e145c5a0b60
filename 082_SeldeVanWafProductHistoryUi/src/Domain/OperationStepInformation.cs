/*
 * Base data for one operation step: its pass flag, name, type and timestamp. It also has a helper
 * that turns a value record into display text, so subclasses can format step values.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.Common.ValueRecord;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class OperationStepInformation
    {
        public bool ShouldPrintHeader { get; set; }
        public bool IsPassed { get; set; }
        public string Name { get; set; }
        public OperationTypeEnum OperationType { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// A new one-element list on each get, so one step can be bound where a list is expected.
        /// </summary>
        public IList<OperationStepInformation> AsItemsSource => new List<OperationStepInformation> { this };

        /// <summary>
        /// A null record gives an empty string. Enum records use the caption if it is non-empty,
        /// else the identifier, else the numeric code.
        /// </summary>
        protected string GetValueRecordString(ValueRecord valueRecord, int? definedNumberOfDecimals)
        {
            if (valueRecord == null)
            {
                return string.Empty;
            }

            var enumRecord = valueRecord as EnumRecord;
            if (enumRecord != null)
            {
                if (!string.IsNullOrEmpty(enumRecord.Caption))
                {
                    return enumRecord.Caption;
                }
                if (!string.IsNullOrEmpty(enumRecord.Identifier))
                {
                    return enumRecord.Identifier;
                }

                return enumRecord.EnumValueCode.ToString();
            }

            var scalarRecord = valueRecord as ScalarRecord;
            // Scalars are rounded only when a decimal count is given, with midpoints going away
            // from zero. For example, 2.5 with 0 decimals becomes 3, which ScalarRecord.ToString
            // then formats with the unit.
            if (scalarRecord != null && definedNumberOfDecimals != null)
            {
                var rounded = Math.Round((double)scalarRecord.Value, definedNumberOfDecimals.Value, MidpointRounding.AwayFromZero);
                return ScalarRecord.ToString((decimal)rounded, scalarRecord.Unit);
            }


            // Other record types, and scalars without a decimal count, fall back to the record's
            // own ToString.
            return valueRecord.ToString();
        }
    }
}
