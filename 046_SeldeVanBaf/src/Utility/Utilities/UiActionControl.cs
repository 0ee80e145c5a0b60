/*
 * Looks up a type by a fixed name in the entry assembly, creates it by reflection and casts it to
 * IUiActionControl, so the shell-side implementation is reached without a compile-time reference
 * to it. Most members forward to that instance after checking IsAvailable, and do nothing or
 * return false when it is not available. Callers can therefore use the same code whether or not
 * the shell hosts them. The shell's LoginFinished event is subscribed once in the constructor and
 * raised again from this object's own LoginFinished event. If the lookup fails, the stored
 * instance stays null and IsAvailable reports false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media;
using SeldeVan.Baf.Utility.Interfaces.UiAction;

namespace SeldeVan.Baf.Utility.Utilities
{
    /// <summary>
    /// Contains methods to use Ui Action services if IAP shell is in use. Is not available when application is not started by IAP.
    /// </summary>
    public class UiActionControl : IUiActionControl
    {
        /// <summary>
        /// Event that is triggered when the end-user login or logout.
        /// </summary>
        public event LoginFinishedEventHandler LoginFinished;

        /// <summary>
        /// Looked up in the entry assembly only. If no type of this exact name exists there, the
        /// lookup yields null and the class stays unavailable for its whole lifetime.
        /// </summary>
        private string uiActionFacadeTypeName = "SeldeVan.Baf.Core.Ui.UiAction.UiActionFacade";
        /// <summary>
        /// Shell-side implementation, or null when it could not be created; the guarded members
        /// reach it only through the IsAvailable check.
        /// </summary>
        private IUiActionControl uiActionControl;

        /// <summary>
        /// Creates new instance of UiActionControl
        /// </summary>
        public UiActionControl()
        {
            // Every failure in this block is swallowed, so constructing the class does not throw
            // outside the shell. When GetUiActionControl returns null, the subscription below
            // throws NullReferenceException, and this catch absorbs it, leaving the instance null.
            try
            {
                this.uiActionControl = GetUiActionControl();
                // This subscription is the only link between the shell's login events and this
                // object's LoginFinished. It runs only after an instance was obtained.
                this.uiActionControl.LoginFinished += this.uiActionControl_LoginFinished;
            }
            catch
            {
                // Ignore error.
            }
        }

        /// <summary>
        /// Name of the application.
        /// </summary>
        public string ApplicationName { get { return this.IsAvailable ? this.uiActionControl.ApplicationName : null; } }
        /// <summary>
        /// Id of the application.
        /// </summary>
        public string ApplicationId { get { return this.IsAvailable ? this.uiActionControl.ApplicationId : null; } }

        /// <summary>
        /// Is help available?
        /// </summary>
        public bool IsHelpAvailable { get { return this.IsAvailable ? this.uiActionControl.IsHelpAvailable : false; } }

        /// <summary>
        /// Is Ui Action control use available.
        /// </summary>
        public bool IsAvailable { get { return this.uiActionControl == null ? false : this.uiActionControl.IsAvailable; } }

        /// <summary>
        /// Connect current user to Ui action service.
        /// </summary>
        /// <param name="async"></param>
        public void ConnectCurrentUser(bool async)
        {
            // Every void forwarding method uses this guard. Outside the shell, or when the shell
            // reports itself unavailable, the call returns quietly instead of failing.
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.ConnectCurrentUser(async);
        }

        /// <summary>
        /// Connect current user to Ui action service.
        /// </summary>
        /// <param name="async"></param>
        /// <param name="topmost"></param>
        public void ConnectCurrentUser(bool async, bool topmost)
        {
            // Same guard as the single-argument overload; the topmost flag is passed to the shell
            // unchanged.
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.ConnectCurrentUser(async, topmost);
        }

        /// <summary>
        /// Disconnected current user from Ui action service.
        /// </summary>
        /// <param name="async"></param>
        public void DisconnectCurrentUser(bool async)
        {
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.DisconnectCurrentUser(async);
        }

        /// <summary>
        /// Sets current scope at Status Bar.
        /// </summary>
        /// <param name="message">message to be shown</param>
        public void SetCurrentScopeMessage(List<string> message)
        {
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.SetCurrentScopeMessage(message);
        }

        /// <summary>
        /// Sets current scope at Status Bar.
        /// </summary>
        /// <param name="imageSource">image to show in Status Bar</param>
        /// <param name="message">message</param>
        /// <param name="toolTip">message to show as a toolTip on Status Bar</param>
        public void SetCurrentScopeStatus(ImageSource imageSource, string message, string toolTip)
        {
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.SetCurrentScopeStatus(imageSource, message, toolTip);
        }

        /// <summary>
        /// Call when local context is updated, to make it available to screen copy function.
        /// </summary>
        public void CurrentContextIsUpdated()
        {
            if (IsAvailable == false)
                return;

            this.uiActionControl.CurrentContextIsUpdated();
        }

        /// <summary>
        /// Open another connected business service.
        /// </summary>
        /// <param name="applicationId">Id of application to open.</param>
        /// <param name="reload">Reload the application.</param>
        /// <returns>True if operation success. False otherwise</returns>
        public bool OpenBusinessService(String applicationId, bool reload)
        {
            // An unavailable control yields false, the same value a failed open returns, so
            // callers cannot tell the two cases apart from the result.
            return this.IsAvailable == false ? false : this.uiActionControl.OpenBusinessService(applicationId, reload);
        }

        /// <summary>
        /// Open another connected business service.
        /// </summary>
        /// <param name="applicationId">Id of application to open.</param>
        /// <param name="reload">Reload the application.</param>
        /// <param name="methodToExecute">Method to execute after application is opened</param>
        /// <param name="methodInputData">Input data to method</param>
        /// <returns>True if operation success. False otherwise</returns>
        public bool OpenBusinessService(String applicationId, bool reload, String methodToExecute, String methodInputData = null)
        {
            // methodInputData defaults to null and is passed through as given, together with the
            // method name.
            return this.IsAvailable == false ? false : this.uiActionControl.OpenBusinessService(applicationId, reload, methodToExecute, methodInputData);
        }

        /// <summary>
        /// Close another connected business service.
        /// </summary>
        /// <param name="applicationId">Id of application to close</param>
        /// <returns>True if close/remove application operation succeeds otherwise False.</returns>
        public bool CloseBusinessService(string applicationId)
        {
            return this.IsAvailable == false ? false : this.uiActionControl.CloseBusinessService(applicationId);
        }

        /// <summary>
        /// Open settings window for current application
        /// </summary>
        /// <param name="moduleIds">List of modules that application control</param>
        /// <param name="activeModuleId">module to show as first module in settings application</param>
        public void OpenSettingsWindow(List<String> moduleIds, String activeModuleId)
        {
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.OpenSettingsWindow(moduleIds, activeModuleId);
        }

        /// <summary>
        /// Open help function.
        /// </summary>
        /// <param name="helpShortcutId">id for help</param>
        public void ShowHelp(String helpShortcutId)
        {
            if (this.IsAvailable == false)
                return;

            this.uiActionControl.ShowHelp(helpShortcutId);
        }

        /// <summary>
        /// Get list of connected business services.
        /// </summary>
        /// <returns></returns>
        public IList<BusinessService> GetBusinessServices()
        {
            return this.IsAvailable == false ? null : this.uiActionControl.GetBusinessServices();
        }

        /// <summary>
        /// Get business service information by applicationId
        /// </summary>
        /// <param name="appId">app id</param>
        /// <returns>Business service</returns>
        public BusinessService GetBusinessServiceById(string appId)
        {
            return this.IsAvailable == false ? null : this.uiActionControl.GetBusinessServiceById(appId);
        }

        /// <summary>
        /// Forward login finished from IAP shell.
        /// </summary>
        /// <param name="applicationStarting"></param>
        void uiActionControl_LoginFinished(bool applicationStarting)
        {
            // The null check is needed because an event with no subscribers has no delegate. The
            // shell's applicationStarting flag is passed through unchanged.
            if (this.LoginFinished != null)
                this.LoginFinished(applicationStarting);
        }

        /// <summary>
        /// Get the UiActionControl object from IAP shell
        /// </summary>
        /// <returns></returns>
        private IUiActionControl GetUiActionControl()
        {
            // Stays null when any step below fails; IsAvailable and the constructor both rely on
            // that null.
            IUiActionControl uiActionControlInstance = null;

            // Catches every failure of the lookup. This covers GetEntryAssembly returning null and
            // a type that is not found (GetType returns null, so CreateInstance throws
            // ArgumentNullException). It also covers a type without a parameterless constructor
            // and one that does not implement IUiActionControl (InvalidCastException).
            try
            {
                // Get Type in this way to avoid referens to shell
                Type uiActionFacadeType = Assembly.GetEntryAssembly().GetType(this.uiActionFacadeTypeName);

                // Get the object
                uiActionControlInstance = (IUiActionControl)Activator.CreateInstance(uiActionFacadeType);
            }
            catch
            {
                // Ignore error. Will not be use UiAction control.
            }

            return uiActionControlInstance;
        }
    }
}
