/*
 * Holds one diagnostic trouble code entry with its occurrence data and freeze-frame values, for
 * display in bound views. Only EcuName and Dtc raise change notification through the
 * NotifyPropertyChanged base. The freeze-frame text, flags, printable frames and columns are not
 * stored; each get asks DtcInfoExtensions to work them out from the current instance.
 * RefreshFreezeFramesText lets a caller tell views that the freeze-frame text may have changed.
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class DtcInformation : Baf.Ui.Common.NotifyPropertyChanged
    {
        private string dtc;
        private string ecuName;

        public string ItemToolTip { get; set; }
        public string EcuName
        {
            get
            {
                return ecuName;
            }
            set
            {
                ecuName = value;
                // The expression form names the property for the notification, so a rename stays
                // in step with the raised name.
                this.RaisePropertyChanged<string>(() => this.EcuName);
            }
        }
        public int TempId { get; set; }
        public string Dtc
        {
            get
            {
                return dtc;
            }
            set
            {
                dtc = value;
                this.RaisePropertyChanged<string>(() => this.Dtc);
            }
        }
        /// <summary>
        /// Status and the other auto-properties below raise no notification, so a bound view does
        /// not see later changes to them.
        /// </summary>
        public string Status { get; set; }        
        public DateTime FirstOccurrence { get; set; }        
        public DateTime LastOccurrence { get; set; }        
        public int? ObdRemainingDays { get; set; }        
        public int OccurrenceCount { get; set; }
        public DateTime ReadOutTime { get; set; }        
        public IList<FreezeFrameValue> FreezeFrameValues { get; set; }

        /// <summary>
        /// Each derived property calls DtcInfoExtensions on every get, without caching, so it
        /// reflects FreezeFrameValues as they are at that moment.
        /// </summary>
        public string HasFreezeFramesText { get { return ViewModels.Helpers.DtcInfoExtensions.HasFreezeFramesText(this); } }
        public bool HasFreezeFrames { get { return ViewModels.Helpers.DtcInfoExtensions.HasFreezeFrames(this); } }
        public bool HasMultiValueFrames { get { return ViewModels.Helpers.DtcInfoExtensions.HasMultiValueFrames(this); } }
        public IList<PrintableMultiValueFreezeFrame> PrintableMultiValueFreezeFrames { get { return ViewModels.Helpers.DtcInfoExtensions.GetPrintableMultiValueFreezeFrames(this); } }
        public IList<Ui.Common.Infrastructure.IDynamicColumn> FreezeFrameColumns { get { return ViewModels.Helpers.DtcInfoExtensions.GetFreezeFrameColumns(this); } }


        /// <summary>
        /// Setting FreezeFrameValues raises nothing, so callers invoke this after changing the
        /// frames to make views re-read HasFreezeFramesText. The other derived properties get no
        /// such notice.
        /// </summary>
        public void RefreshFreezeFramesText()
        {
            this.RaisePropertyChanged<string>(() => this.HasFreezeFramesText);
        }
    }
}
