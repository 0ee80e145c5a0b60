/*
 * Decides whether a logged-product-data readout may start by running checks on the main view
 * presenter in a fixed order: presence, user after a refresh, service lock, product connection,
 * and the user's readout permission. The first failing check returns false. When showMessages is
 * true, that check also reports the reason to the user. A missing presenter or user fails without
 * any message.
 */
using System;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.LoggedProductData.Ui
{
    public class StartUpController
    {
        protected IMainViewPresenter MainViewPresenter { get; set; }

        public StartUpController(IMainViewPresenter presenter)
        {
            MainViewPresenter = presenter;
        }

        public bool IsPresenterReadyForLpdReadout(bool showMessages)
        {
            if (MainViewPresenter == null)
            {
                return false;
            }

            // Refreshed before User and the status flags are read, so the checks below use current
            // values.
            MainViewPresenter.RefreshViewModel();

            if (MainViewPresenter.User == null)
            {
                return false;
            }

            if (MainViewPresenter.IsProductServiceLocked)
            {
                // The message names the locking application. If the action control lists a
                // business service with that id, its title is shown instead.
                var uiActionControl = new UiActionControl();
                var appId = MainViewPresenter.LockingAppId;
                if (uiActionControl.IsAvailable)
                {
                    var services = uiActionControl.GetBusinessServices();
                    foreach (var service in services)
                    {
                        // The third argument ignores case, so "ABC" and "abc" count as the same
                        // id.
                        if (string.Compare(service.Id, appId, true) != 0)
                        {
                            continue;
                        }

                        if (string.IsNullOrEmpty(service.Title))
                        {
                            // An empty title leaves the raw id in place for the message.
                            break;
                        }

                        appId = service.Title;

                        break;
                    }
                }

                if (showMessages)
                {
                    UserMessageDialog.Show(UserMessageType.Info, Texts.hdrCommunicationBusy, string.Format(Texts.msgCommunicationBusyMessage, appId), ButtonDefinition.Close);
                }

                return false;
            }

            // Checked only after the lock test, so a locked service is reported as busy even if
            // the product is also disconnected.
            if (!MainViewPresenter.IsProductConnected)
            {
                if (showMessages)
                {
                    var ex = new ProductNotConnectedException();
                    ErrorHandler.Instance.HandleException(ex, Texts.hdrProductDisconnected, Texts.msgNoConnectionToProduct, ButtonDefinition.Close, UserMessageType.Error);
                }

                return false;
            }

            // Permission is checked last; at this point User is known to be non-null.
            if (!MainViewPresenter.User.CanReadoutLpd)
            {
                if (showMessages)
                {
                    var ex = new UnauthorizedAccessException();
                    ErrorHandler.Instance.HandleException(ex, Texts.hdrNotAuthorized, Texts.msgNotAuthorized, ButtonDefinition.Close, UserMessageType.Critical);
                }

                return false;
            }

            return true;
        }
    }
}
