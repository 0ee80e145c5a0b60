/*
 * Connects the product-identification UI to a host portal through an IUiActionControl. It turns
 * product state into a scope status (icon, text and tooltip), builds the scope message lines from
 * a product's identifiers, and opens or queries portal business services by id. Every call into
 * the control other than IsAvailable is guarded by IsAvailable, so when the portal is absent the
 * methods only trace and return false or nothing. ReportSelectedProduct and
 * ReportNoSelectedProduct first set the status and then the message lines. The status choice also
 * reads the constructor's currentProduct, so that object must track the live selection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Baf.Utility.Interfaces.UiAction;

using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

using SeldeVan.Waf.Utility.Ui;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>
    /// Provides the way to present the application as per the agreed requirements. This is to enable integration into the common application portal which is the C#.Net
    /// assembly - SeldeVan.Baf.Ui.Common.dll.
    /// </summary>
    public class ApplicationPortal : IApplicationPortal
    {
        #region interface and member implementation
        IEswpsProduct currentProduct;
        IUiActionControl uiActionControl;
        /// <summary>
        /// The control is created on first access when none is set, so passing null to the internal
        /// constructor still gives a working default control.
        /// </summary>
        internal IUiActionControl UiActionControl
        {
            get { return uiActionControl ?? (uiActionControl = new UiActionControl()); }
            set { uiActionControl = value; }
        }

        /// <summary>
        /// These three images are loaded once per instance at field initialisation, before either
        /// constructor body runs, so the status logic can use them from the first call.
        /// </summary>
        ImageSource imageSource_Connected = Images.GetImageSource(ImageTypeSmall.ConnectedPsp);
        ImageSource imageSource_ConnectedNotSelected = Images.GetImageSource(ImageTypeSmall.ConnectedPspNotSelected);
        ImageSource imageSource_Disconnected = Images.GetImageSource(ImageTypeSmall.DisConnectedPsp);

        /// <summary>
        /// To enable the use as fake during the test.
        /// </summary>
        /// <param name="currentProduct"></param>
        /// <param name="uiActionControl"></param>
        internal ApplicationPortal(IEswpsProduct currentProduct, IUiActionControl uiActionControl)
        {
            // Unlike the public constructor, this one pushes no default status, so a test starts
            // with no calls recorded on its control.
            this.UiActionControl = uiActionControl;
            this.currentProduct = currentProduct;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="currentProduct"></param>
        public ApplicationPortal(IEswpsProduct currentProduct)
        {
            // The default status call below has connecting null and selected false, so it
            // short-circuits before reading currentProduct and falls to the last branch, which
            // gives the disconnected icon and plain disconnected tip.
            this.currentProduct = currentProduct;
            // To set default product indication states
            ReportConnectedProductStatus(false, false, default(Nullable<bool>), false);
        }

        public void ReportSelectedProduct(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered();
            // Connecting is passed as null, so the icon is chosen only from the connected,
            // selected and key-off flags.
            ReportConnectedProductStatus(product.IsConnected, product.IsCurrentlySelected, default(Nullable<bool>), product.IsKeyOffDetected);
            ReportSelectedProductData(product);
            Tracer.TraceVerboseLeaving();
        }

        public void ReportNoSelectedProduct(bool connected)
        {
            Tracer.TraceVerboseEntered();
            ReportConnectedProductStatus(connected, false, default(Nullable<bool>), false);
            // The newly constructed product stands in for "no product", so the message lines are
            // built from that default object rather than the previous selection.
            ReportSelectedProductData(new EswpsProduct());
            Tracer.TraceVerboseLeaving();
        }

        public void ReportSelectedProductData(IEswpsProduct product)
        {
            // The list is created before the availability check, so an empty product still sends
            // an empty list to the portal and clears the previous lines.
            var scopeInfoList = new List<string>();

            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                if (!product.IsEmptyProduct)
                {
                    if (product.ChassisId != null)
                    {
                        // Each line is a localized label, a space and the value; the chassis line
                        // joins series and number with another space, giving "label series
                        // number".
                        scopeInfoList.Add(UiTexts.lblChassisId + " " + product.ChassisId.ChassisSeries + " " + product.ChassisId.ChassisNumber);
                    }

                    if (!String.IsNullOrEmpty(product.RegNumber))
                    {
                        scopeInfoList.Add(UiTexts.lblRegistrationNumber + " " + product.RegNumber);
                    }

                    if (!String.IsNullOrEmpty(product.VIN))
                    {
                        scopeInfoList.Add(UiTexts.lblVin + " " + product.VIN);
                    }

                    // The work order itself may be null, so it is checked before its number is
                    // read.
                    if (product.WorkOrder != null && !String.IsNullOrEmpty(product.WorkOrder.WorkOrderNumber))
                    {
                        scopeInfoList.Add(UiTexts.lblWorkOrder + " " + product.WorkOrder.WorkOrderNumber);
                    }
                }
                UiActionControl.SetCurrentScopeMessage(scopeInfoList);
                // The identifier is traced only when the portal is available, after the lines are
                // sent.
                Tracer.TraceInformation(product.ProductIdentifier.ToString());
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// It receives the status event on the product.
        /// </summary>
        /// <param name="e"></param>
        public void ReportConnectedProductStatus(ProductStatusChangedEventArgs e, bool isAdapterDisconnected)
        {
            // An event with no product id and no connecting value carries no product state of its
            // own and is treated as adapter-level noise.
            var shouldConsiderAdapterDisconnect = (String.IsNullOrEmpty(e.ProductId) && (!e.ProductConnecting.HasValue));

            // Adapter loss wins over everything in the event: it forces the all-false status,
            // which takes the disconnected branch, and the event fields are not read.
            if (isAdapterDisconnected)
            {
                // No adapter connected; so no device is considered selected.
                ReportConnectedProductStatus(false, false, null, false);
                return;
            }

            // Example: ProductId "" with ProductConnecting null and no adapter loss means nothing
            // is reported, and the current icon stays as it was.
            if (!shouldConsiderAdapterDisconnect)
            {
                ReportConnectedProductStatus(e.ProductConnected, e.IsTheSelectedProduct, e.ProductConnecting, e.KeyOffDetected);
            }
        }

        public void ReportConnectedProductStatus(bool connected, bool selected, bool? connecting, bool keyOffDetected)
        {
            var scopeText = UiTexts.strProduct;
            ImageSource scopeImage;
            String scopeTip;

            // Branch order matters: an explicit connecting value decides first. False gives the
            // unexpected-disconnect tip, and true gives the connected-not-selected icon, whatever
            // the other flags say.
            if (connecting == false)
            {
                scopeImage = imageSource_Disconnected;
                scopeTip = UiTexts.imgProductDisconnected_Unexpected_Tip;
            }
            else if (connecting == true)
            {
                scopeImage = imageSource_ConnectedNotSelected;
                scopeTip = UiTexts.imgProductConnected_NotSelected_Tip;
            }
            else if (selected && currentProduct.IsCurrentlySelected)
            {
                // Reached only when connecting is null and both the argument and currentProduct
                // say selected. Example: connected true with key-off true gives the disconnected
                // icon with the ignition tip, not the connected icon.
                if (connected)
                {
                    if (keyOffDetected)
                    {
                        scopeImage = imageSource_Disconnected;
                        scopeTip = UiTexts.imgProductDisconnected_Ignition_Tip;
                    }
                    else
                    {
                        scopeImage = imageSource_Connected;
                        scopeTip = UiTexts.imgProductConnected_Tip;
                    }
                }
                else
                {
                    scopeImage = imageSource_Disconnected;
                    scopeTip = UiTexts.imgProductDisconnected_Tip;
                }
            }
            else if (connected)
            {
                // Connected but not selected (or currentProduct not selected): key-off still shows
                // disconnected with the ignition tip, otherwise the not-selected connected icon.
                if (keyOffDetected)
                {
                    scopeImage = imageSource_Disconnected;
                    scopeTip = UiTexts.imgProductDisconnected_Ignition_Tip;
                }
                else
                {
                    scopeImage = imageSource_ConnectedNotSelected;
                    scopeTip = UiTexts.imgProductConnected_NotSelected_Tip;
                }
            }
            else
            {
                scopeImage = imageSource_Disconnected;
                scopeTip = UiTexts.imgProductDisconnected_Tip;
            }

            // The icon and tip are worked out even when the portal is absent, but only sent when
            // it is present; the trace below runs either way.
            if (UiActionControl.IsAvailable)
            {
                UiActionControl.SetCurrentScopeStatus(scopeImage, scopeText, scopeTip);
            }
            // The trace uses only the two arguments, not connecting or currentProduct, so it can
            // say "connected" while the icon shows a connecting or key-off state.
            if (connected & selected)
            {
                Tracer.TraceInformation("The selected product is connected");
            }
            else
            {
                Tracer.TraceInformation("There is no selected product OR the selected product is not connected");
            }
        }

        public void ReportCurrentContextChanged()
        {
            if (UiActionControl.IsAvailable)
            {
                // Any exception from the portal's context update is discarded, so the caller
                // carries on as if the notice was sent.
                try
                {
                    UiActionControl.CurrentContextIsUpdated();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// These ids are used both to look for services in the portal and to open them, so they
        /// must match the portal's service ids.
        /// </summary>
        const string appId_LpdFullReadout = "R003_LPD_FULL";
        const string appId_LpdSelectedReadout = "R003_LPD_SELECTED";
        const string appId_DtcViewer = "R010_D";
        public bool IsLpdAvailable()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                var businessServices = UiActionControl.GetBusinessServices();
                foreach (var service in businessServices)
                {
                    // The ids are compared case-insensitively, and the first service matching
                    // either readout id ends the loop with true.
                    if (String.Compare(service.Id, appId_LpdFullReadout, true) == 0)
                    {
                        return true;
                    }
                    else if (String.Compare(service.Id, appId_LpdSelectedReadout, true) == 0)
                    {
                        return true;
                    }
                }

            }

            Tracer.TraceVerboseLeaving();
            return false;
        }

        public void ConnectCurrentUser()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                UiActionControl.ConnectCurrentUser(false);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void ShowSettings()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                // An empty list and a null string are passed, so the settings window opens with no
                // extra entries or preselection.
                UiActionControl.OpenSettingsWindow(new List<string>(), default(String));
            }
            Tracer.TraceVerboseLeaving();
        }

        public void StartLpdFullReadout()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                UiActionControl.OpenBusinessService(appId_LpdFullReadout, false);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void StartLpdSelectedReadout()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                UiActionControl.OpenBusinessService(appId_LpdSelectedReadout, false);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void StartDtcViewer()
        {
            Tracer.TraceVerboseEntered();

            if (UiActionControl.IsAvailable)
            {
                // A failed lookup is treated like a missing service, so both lead to the same
                // unavailable message.
                BusinessService bs = default(BusinessService);
                try
                {
                    bs = UiActionControl.GetBusinessServiceById(appId_DtcViewer);
                }
                catch //Not important, it is surpresed.
                {
                    bs = null;
                }

                // The viewer is opened only if it exists, is not Busy and its link is visible;
                // anything else shows the information message instead.
                if (bs != null && bs.CurrentState != BusinessService.State.Busy && bs.IsLinkVisible == true)
                {
                    // A false return from the open call is handled the same way as an unavailable
                    // service.
                    if (UiActionControl.OpenBusinessService(appId_DtcViewer, false) == false)
                    {
                        MessageView.Show(MessageView.MessageType.Information, UiTexts.msgDtcViewerUnavailable, UiTexts.msgDtcViewerUnavailable_Hdr);
                    }
                }
                else
                {
                    MessageView.Show(MessageView.MessageType.Information, UiTexts.msgDtcViewerUnavailable, UiTexts.msgDtcViewerUnavailable_Hdr);
                }

            }

            Tracer.TraceVerboseLeaving();
        }

        public bool ShowApciDbPushedUpdate()
        {
            Tracer.TraceVerboseEntered();
            if (UiActionControl.IsAvailable)
            {
                // This is the only open call here that passes true as the second argument, and its
                // result is returned to the caller as is.
                return UiActionControl.OpenBusinessService("ApciDbPushedUpdate", true);
            }
            Tracer.TraceVerboseLeaving();
            return false;
        }

        public bool IsApciDbUpdateRunning(bool forced)
        {
            Tracer.TraceVerboseEntered();

            // Forced selects the "ApciDbUpdate" service, otherwise the pushed-update service is
            // checked.
            var businessServiceId = forced ? "ApciDbUpdate" : "ApciDbPushedUpdate";
            if (UiActionControl.IsAvailable)
            {
                var apciDbUpdateService = UiActionControl.GetBusinessServiceById(businessServiceId);
                // Any state other than Idle counts as running; a missing service or an absent
                // portal gives false.
                return apciDbUpdateService != null && apciDbUpdateService.CurrentState != BusinessService.State.Idle;
            }

            Tracer.TraceVerboseLeaving();
            return false;
        }
        #endregion
    }
}
