/*
 * Wraps one report status record from the reporting service for display. Its fields are copied
 * into read-only properties, and status text and icons are derived from whether a sent date
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Waf.ReportHistory.Ui.Common.Resources;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ReportHistory.Ui.Domain
{
    public class ReportingStatusItemExtended
    {
        private readonly IImageProvider imageProvider;

        /// <summary>
        /// A null SentDate means the report is still pending; any value, however old, counts as
        /// sent.
        /// </summary>
        public string SentStatus => SentDate == null ? UITexts.lblPending : UITexts.lblSent;

        /// <summary>
        /// Images are fetched again on every read, not cached.
        /// </summary>
        public ImageSource IconPath => SentDate == null ? imageProvider.GetImageSource(ImageTypeSmall.Pending) : imageProvider.GetImageSource(ImageTypeSmall.IconYesNo);

        public ImageSource DetailsImage => imageProvider.GetImageSource(ImageTypeSmall.SearchUser);

        public DateTime? CreateDate { get; private set; }

        public DateTime? SentDate { get; private set; }

        public string BrokerId { get; private set; }

        public string ReportType { get; private set; }

        public string ReportId { get; private set; }

        public IList<string> ReportAttachmentList { get; private set; }

        public ReportingStatusItemExtended(ReportStatus item, IImageProvider imageProvider)
        {
            this.imageProvider = imageProvider;
            BrokerId = item.BrokerId;
            ReportType = item.ReportType;
            CreateDate = item.CreateDate;
            SentDate = item.SentDate;
            ReportId = item.ReportId.ToString();
            // Attachment names are copied into a new list, sorted in ascending default string
            // order.
            ReportAttachmentList = new List<string>(item.Attachments.OrderBy(attachment => attachment));
        }
    }
}
