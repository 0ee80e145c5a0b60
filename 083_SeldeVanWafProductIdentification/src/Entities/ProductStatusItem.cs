/*
 * Represents one row of product status, identified by an Identifiers value fixed at construction.
 * Writing StatusMode is the only way to set the icon, its tooltip and the progress-animation flag.
 * SetStatus maps each mode to an icon image and text, or, for ANIMATION, clears both and turns the
 * animation on. The remaining text, style, date-validity and readout-time properties are plain
 * settable values. Two derived flags sort the identifiers into chassis-related and node-related
 * groups.
 */
using System;
using System.Windows;
using System.Windows.Media;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.Utility.Ui;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    public class ProductStatusItem
    {
        public Identifiers Type { get; private set; }

        /// <summary>
        /// Write-only, with no getter: the mode itself is not stored, and only its effects on
        /// StatusIcon, StatusIconToolTip and ProgressAnimation remain.
        /// </summary>
        public StatusModes StatusMode
        {
            set { this.SetStatus(value); }
        }

        public bool IsDateValid { get; set; }

        public string Description { get; set; }

        public ItemType DescriptionStyle { get; set; }

        public string DescriptionToolTip { get; set; }

        public DateTime? ReadoutTime { get; set; }

        public ImageSource StatusIcon { get; private set; }

        public string StatusIconToolTip { get; private set; }

        public bool ProgressAnimation { get; private set; }

        #region Enums

        public enum Identifiers
        {
            DTC,
            DTC_ACTIVE,
            NODE_MISMATCH,
            NODE_LOCKED,
            NODE_INFORMATION,
            NODE_MISSING_DATA,
            CHASSIS_MISMATCH,
            CHASSIS_MISMATCH_EMPTYCHID,
            CHASSIS_EMPTYCHID,
            BATTERY,
            TEST
        }

        public enum StatusModes
        {
            OK,
            FAIL,
            INFORMATION,
            ANIMATION,
            ALERT
        }
        #endregion

        /// <summary>
        /// Starts with an empty description and IsDateValid true; StatusIcon and its tooltip stay
        /// null until StatusMode is written.
        /// </summary>
        public ProductStatusItem(Identifiers type)
        {
            this.Type = type;
            this.Description = string.Empty;
            this.IsDateValid = true;
        }

        /// <summary>
        /// Every mode except ANIMATION clears ProgressAnimation and picks an icon and tooltip pair.
        /// ANIMATION nulls both so that only the animation shows. A value outside the enum matches
        /// no case and leaves the current values unchanged.
        /// </summary>
        private void SetStatus(StatusModes status)
        {
            switch (status)
            {
                case StatusModes.OK:
                    this.ProgressAnimation = false;
                    this.StatusIcon = Images.GetImageSource(ImageTypeSmall.Ok);
                    this.StatusIconToolTip = UiTexts.strStatusIcon_OK_Tip;
                    break;
                case StatusModes.ALERT:
                    this.ProgressAnimation = false;
                    this.StatusIcon = Images.GetImageSource(ImageTypeSmall.Warning);
                    this.StatusIconToolTip = UiTexts.strWarning;
                    break;
                case StatusModes.FAIL:
                    this.ProgressAnimation = false;
                    this.StatusIcon = Images.GetImageSource(ImageTypeSmall.Nok);
                    this.StatusIconToolTip = UiTexts.strStatusIcon_NOK_Tip;
                    break;
                case StatusModes.INFORMATION:
                    this.ProgressAnimation = false;
                    this.StatusIcon = Images.GetImageSource(ImageTypeSmall.Information);
                    this.StatusIconToolTip = UiTexts.strStatusIcon_Information_Tip;
                    break;
                case StatusModes.ANIMATION:
                    this.ProgressAnimation = true;
                    this.StatusIcon = null;
                    this.StatusIconToolTip = null;
                    break;
            }
        }

        #region Properties
        /// <summary>
        /// True for the three CHASSIS_ identifiers; for example CHASSIS_EMPTYCHID gives true and
        /// DTC gives false.
        /// </summary>
        public bool IsChassisIdMismatch
        {
            get
            {
                return this.Type == ProductStatusItem.Identifiers.CHASSIS_EMPTYCHID || this.Type == ProductStatusItem.Identifiers.CHASSIS_MISMATCH || this.Type == ProductStatusItem.Identifiers.CHASSIS_MISMATCH_EMPTYCHID;
            }
        }

        /// <summary>
        /// True for all four NODE_ identifiers, which includes NODE_INFORMATION and
        /// NODE_MISSING_DATA, not only outright mismatches.
        /// </summary>
        public bool IsNodeMismatch
        {
            get
            {
                return this.Type == ProductStatusItem.Identifiers.NODE_LOCKED ||
                       this.Type == ProductStatusItem.Identifiers.NODE_MISMATCH ||
                       this.Type == ProductStatusItem.Identifiers.NODE_INFORMATION ||
                       this.Type == ProductStatusItem.Identifiers.NODE_MISSING_DATA;
            }
        }

        #endregion
    }
}
