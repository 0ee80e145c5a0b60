/*
 * Creates the main administration view as the control to host. Any exception during construction
 * is wrapped in an AdministrateSoftwareException, passed to the shared error handler with the
 * unexpected-error header and message texts, and then null is returned.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.AdministrateSoftware.Ui.Views;

namespace SeldeVan.Waf.AdministrateSoftware.Ui
{
    /// <summary>
    /// Class Administrate Software Ui main.
    /// </summary>
    [DebuggerNonUserCode]
    public class Main
    {
        /// <summary>
        /// Starts this instance.
        /// </summary>
        /// <returns>Returns UsercControl for Administrate Software.</returns>
        public UserControl Start()
        {
            try
            {
                MainView mainView = new MainView();
                return mainView;
            }
            catch (Exception ex)
            {
                // The caught exception is kept as the inner exception so the handler can report
                // its cause.
                var administrateSoftwareException = new AdministrateSoftwareException(@"Error when starting Administrate Software", ex);
                ((IErrorHandler)ErrorHandler.Instance).HandleException(administrateSoftwareException, UiTexts.hdrUnexpectedError, UiTexts.msgUnexpectedError);
                // Callers must check for null, because no control exists after a failure.
                return null;
            }
        }
    }
}
