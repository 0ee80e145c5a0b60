using System.Collections.ObjectModel;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    /// <summary>
    /// ViewModel for the chassis information.
    /// </summary>
    public class ChassisInformationViewModel : NotifyPropertyChanged
    {
        #region Properties

        private readonly ObservableCollection<EcuMismatch> productMismatch;

        /// <summary>
        /// Gets or sets the current product.
        /// </summary>
        public IEswpsProduct CurrentProduct { get; set; }

        /// <summary>
        /// Mismatches in the Electrical Archecture.
        /// </summary>
        public ObservableCollection<EcuMismatch> ProductMismatch
        {
            get
            {
                return this.GetPhysicalChassisMismatches();
            }
        }

        #endregion Properties

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ChassisInformationViewModel" /> class.
        /// </summary>
        /// <param name="currentProduct"></param>
        /// <param name="productMismatch">The product mismatch.</param>
        /// <param name="isDeveloperOrDesignUser"></param>
        public ChassisInformationViewModel(
            IEswpsProduct currentProduct,
            ObservableCollection<EcuMismatch> productMismatch,
            bool isDeveloperOrDesignUser,
            ProductStatusItem.Identifiers identifier)
        {
            Tracer.TraceVerboseEntered(productMismatch);
            this.productMismatch = productMismatch;
            this.CurrentProduct = currentProduct;
            this.InitializeInlineMessage(identifier, isDeveloperOrDesignUser);
        }

        #endregion ctor

        #region SelectProduct and IsMismatched

        /// <summary>
        /// Gets the physical chassis mismatches.
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<EcuMismatch> GetPhysicalChassisMismatches()
        {
            Tracer.TraceVerboseEntered(this.productMismatch);

            var mismatches = new ObservableCollection<EcuMismatch>();
            foreach (EcuMismatch mismatch in this.productMismatch)
            {
                if ((mismatch.PhysicalNodeMissing != null)
                    && (mismatch.PhysicalNodeMissing != MismatchType.LogicalNode))
                {
                    mismatches.Add(mismatch);
                }
            }

            Tracer.TraceVerboseLeaving(mismatches);
            return new ObservableCollection<EcuMismatch>(mismatches);
        }

        /// <summary>
        /// Initializes the inline message.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="isDeveloperOrDesignUser"></param>
        private void InitializeInlineMessage(ProductStatusItem.Identifiers identifier, bool isDeveloperOrDesignUser)
        {
            if (ProductStatusItem.Identifiers.CHASSIS_EMPTYCHID == identifier)
            {
                this.InlineMessage = UiTexts.msgProductChassis_EmptyChassisID;
                this.Header = UiTexts.hdrChassisIdConflict_EmptyChassisID;
            }
            else if (ProductStatusItem.Identifiers.CHASSIS_MISMATCH == identifier)
            {
                this.InlineMessage = isDeveloperOrDesignUser ? UiTexts.msgProductChassisMismatch_DEV : UiTexts.msgProductChassisMismatch; 
                this.Header = UiTexts.hdrChassisIdConflict;
            }
            else if (ProductStatusItem.Identifiers.CHASSIS_MISMATCH_EMPTYCHID == identifier)
            {
                this.InlineMessage = isDeveloperOrDesignUser ? UiTexts.msgProductChassisMismatch_EmptyChassisID_DEV : UiTexts.msgProductChassisMismatch_EmptyChassisID;
                this.Header = UiTexts.hdrChassisIdConflict;
            }
        }

        #endregion SelectProduct and IsMismatched

        /// <summary>
        /// Gets or sets the inline message.
        /// </summary>
        /// <value>
        /// The inline message.
        /// </value>
        public string InlineMessage { get; set; }

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>
        /// The header.
        /// </value>
        public string Header { get; set; }
    }
}
