/*
 * Connects the current user through a held UiActionControl and passes through its application name
 * and identifier. Every public call checks the disposed flag first; Dispose or the finalizer sets
 * that flag once and, only on explicit disposal, drops the control reference.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.TechTool;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    public class ApplicationAdapter : IApplicationAdapter
    {
        UiActionControl uiActionControl = new UiActionControl();
        
        bool isDisposed;

        public void ConnectUser()
        {
            CheckDisposed();
            try
            {
                // When the control is not available nothing happens, and any exception from the
                // check or the connect is traced and swallowed, so callers get no failure signal.
                if (uiActionControl.IsAvailable)
                {
                    uiActionControl.ConnectCurrentUser(false);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }            
        }

        public string GetApplicationName()
        {
            CheckDisposed();
            return uiActionControl.ApplicationName;
        }

        public string GetApplicationId()
        {
            CheckDisposed();
            return uiActionControl.ApplicationId;
        }

        void CheckDisposed()
        {
            if (isDisposed)
            {
                // The message uses the runtime type name, so a subclass reports its own name.
                throw new ObjectDisposedException(string.Format("{0} was already Disposed", this.GetType().Name));
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool isDisposing)
        {
            if (isDisposed)
            {
                return;
            }
            // Set before releasing, so a second Dispose or a later finalizer run returns early at
            // the check above.
            isDisposed = true;

            if (isDisposing)
            {
                uiActionControl = null;
            }
        }

        ~ApplicationAdapter()
        {
            Dispose(false);
        }
    }
}
