/*
 * Builds display tables from a DTC's freeze-frame values, with one column per distinct sampling
 * time and one row per parameter holding a value per time. GetFreezeFrameColumns and
 * GetFreezeFrames both branch on how many distinct times exist; a single time gives one value
 * column and snapshots keyed "0". GetPrintableMultiValueFreezeFrames joins the two, placing each
 * row's snapshot values into the array slot of the column whose header equals the snapshot's time
 * key.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels.Helpers
{
    internal static class DtcInfoExtensions
    {
        /// <summary>
        /// Maps the presence check below to the localized Yes or No text.
        /// </summary>
        public static string HasFreezeFramesText(this DtcInformation dtcInfo)
        {
            return dtcInfo.HasFreezeFrames() ? UiTexts.strYes : UiTexts.strNo;
        }

        public static bool HasFreezeFrames(this DtcInformation dtcInfo)
        {
            // A null list and an empty list both count as having no freeze frames.
            return dtcInfo.FreezeFrameValues != null && dtcInfo.FreezeFrameValues.Any();
        }

        public static bool HasMultiValueFrames(this DtcInformation dtcInfo)
        {
            // True only when the values carry two or more distinct times; all null times fall into
            // one group.
            return dtcInfo.FreezeFrameValues.GroupBy(x => x.Time).ToList().Count > 1;
        }

        public static IList<PrintableMultiValueFreezeFrame> GetPrintableMultiValueFreezeFrames(this DtcInformation dtcInfo)
        {
            // The `as` cast yields null when the columns are not a List, such as the array
            // returned for a single sampling time, and each row then gets an empty Values array.
            var dynamicColumns = GetFreezeFrameColumns(dtcInfo) as List<IDynamicColumn>;

            var freezeFrames = new List<PrintableMultiValueFreezeFrame>();
            IList<FreezeFrame> dtcFreezeFrames = GetFreezeFrames(dtcInfo);

            foreach (var freezeFrame in dtcFreezeFrames)
            {
                PrintableMultiValueFreezeFrame pmvff = new PrintableMultiValueFreezeFrame();
                pmvff.ParameterCode = freezeFrame.ParameterCode;
                pmvff.ParameterName = freezeFrame.ParameterName;
                pmvff.Unit = freezeFrame.Unit;
                // Length is 0 without a column list and otherwise at least five slots: 3 columns
                // give 5 slots, 7 columns give 7.
                pmvff.Values = new string[dynamicColumns == null? 0 : dynamicColumns.Count < 5 ? 5 : dynamicColumns.Count];
                foreach (var snap in freezeFrame.Snapshots)
                {
                    if (dynamicColumns != null)
                    {
                        // The slot is found by matching the column header text to the snapshot's
                        // time string.
                        var indx = dynamicColumns.FindIndex(x => x.Header == snap.Key);
                        pmvff.Values[indx] = snap.Value;
                    }
                }

                freezeFrames.Add(pmvff);
            }
            return freezeFrames;
        }

        public static IList<IDynamicColumn> GetFreezeFrameColumns(this DtcInformation dtcInfo)
        {
            var numberOfFreezeFrameSamplingTimes = dtcInfo.GetNumberOfFreezeFrameSamplingTimes();
            if (numberOfFreezeFrameSamplingTimes == 1)
            {
                return new IDynamicColumn[]
                {
                    new DynamicColumn{Header = UiTexts.hdrValue, DisplayMemberBinding="0"},
                };
            }

            // Columns are ordered by time, with a null time sorting first; header and binding are
            // both the time's text, or "0" for null. For example, times 2 and 1 give columns "1"
            // then "2".
            var dynamicColumns = dtcInfo.FreezeFrameValues.GroupBy(freezeFrameValue => freezeFrameValue.Time)
                .OrderBy(g => g.Key)
                .Select(g => new DynamicColumn
                {
                    Header = g.Key.HasValue ? g.Key.ToString() : "0",
                    DisplayMemberBinding = g.Key.HasValue ? g.Key.ToString() : "0"
                }).ToList<IDynamicColumn>();

            return dynamicColumns;
        }

        public static IList<FreezeFrame> GetFreezeFrames(this DtcInformation dtcInfo)
        {
            var numberOfFreezeFrameSamplingTimes = dtcInfo.GetNumberOfFreezeFrameSamplingTimes();
            if (numberOfFreezeFrameSamplingTimes == 1)
            {
                // With one sampling time, each value becomes its own row with a single snapshot
                // under key "0".
                return dtcInfo.FreezeFrameValues.Select(value => new FreezeFrame()
                {
                    ParameterCode = value.ParameterCode, ParameterName = value.ParameterName, Unit = value.Unit, Snapshots = new Dictionary<string, string>() { { "0", value.DisplayValue } }
                }).ToArray();
            }

            // Rows group values by code, name and unit; within a row, values that share a time are
            // joined, so "12" and "13" at time 5 give snapshot "5" → "12; 13".
            IList<FreezeFrame> dtcFreezeFrames = dtcInfo.FreezeFrameValues.GroupBy(p => new { p.ParameterCode, p.ParameterName, p.Unit }).Select(g => new FreezeFrame()
            {
                ParameterName = g.Key.ParameterName,
                ParameterCode = g.Key.ParameterCode,
                Unit = g.Key.Unit,
                Snapshots = g.GroupBy(e => e.Time).Select(e => new
                {
                    Time = e.Key == null ? "0" : e.Key.ToString(),
                    Value = string.Join("; ", e.Select(v => v.DisplayValue))
                }).ToDictionary(e => e.Time, e => e.Value)
            }).ToList();
            return dtcFreezeFrames;
        }

        private static int GetNumberOfFreezeFrameSamplingTimes(this DtcInformation dtcInfo)
        {
            // Counts distinct times, with null counted as one time.
            return dtcInfo.FreezeFrameValues.Select(x => x.Time).Distinct().Count();
        }
    }
}
