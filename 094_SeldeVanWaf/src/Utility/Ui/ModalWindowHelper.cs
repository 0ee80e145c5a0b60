/*
 * Keeps a process-wide registry of windows, keyed by their native handle, with two optional
 * per-window behaviours. One clears the system menu style so the title bar shows no icon or close
 * button. The other is a callback that may cancel closing. Each AddWindow overload first registers
 * the window and then adds its options. The Closed handler drops both dictionary entries for that
 * handle, while the Closing handler looks up the callback in the dictionary at close time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace SeldeVan.Waf.Utility.Ui
{
    public class ModalWindowHelper
    {
        #region Static Members

        /// <summary>
        /// Created lazily on the first access to SingletonInstance, without locking. The
        /// constructor is protected, but the property always creates the base type.
        /// </summary>
        private static ModalWindowHelper singletonInstance;


        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);

        private const int GWL_STYLE = -16;
        private const uint WS_SYSMENU = 0x00080000;


        public static ModalWindowHelper SingletonInstance
        {
            get
            {
                if (singletonInstance == null)
                {
                    singletonInstance = new ModalWindowHelper();
                }
                return singletonInstance;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Registered windows by handle; an entry exists only until that window's Closed event.
        /// </summary>
        private readonly Dictionary<IntPtr,Window> windowCollection = new Dictionary<IntPtr, Window>();
        /// <summary>
        /// Close-permission callbacks keyed by the same handle. A window may be in windowCollection
        /// without having a callback.
        /// </summary>
        private readonly Dictionary<IntPtr,Func<bool>> canCloseFunctionCollection = new Dictionary<IntPtr, Func<bool>>();
	
        #endregion

        #region Constructors

        protected ModalWindowHelper()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// A duplicate handle is ignored, so adding the same window twice attaches only one Closed
        /// handler. The key is the handle read through WindowInteropHelper, which reports
        /// IntPtr.Zero until the window's native handle exists; until then registration waits for
        /// SourceInitialized.
        /// </summary>
        public void AddWindow(Window window)
        {
            if(window == null)
            {
                throw new ArgumentNullException("window");
            }

            IntPtr windowHandle = GetWindowHandle(window);
            if (windowHandle == IntPtr.Zero)
            {
                window.SourceInitialized += (sender, e) => AddWindow(window);
                return;
            }
	        if(!windowCollection.ContainsKey(windowHandle))
	        {
		        windowCollection.Add(windowHandle, window);
		        RegisterForRemoval(window);
	        }
        }

        public void AddWindow(Window window, bool removeIconAndCloseButton)
        {
            AddWindow(window);
            if (removeIconAndCloseButton)
            {
                RegisterForRemoveIconAndCloseButton(window);
            }
        }

        public void AddWindow(Window window, Func<bool> canClose)
        {
            AddWindow(window);
            RegisterForClosingControl(window, canClose);
        }

        public void AddWindow(Window window, bool removeIconAndCloseButton, Func<bool> canClose)
        {
            AddWindow(window, removeIconAndCloseButton);
            RegisterForClosingControl(window, canClose);
        }

        public static IntPtr GetWindowHandle(Window window)
        {
            var helper = new WindowInteropHelper(window);
            return helper.Handle;
        }

        public static void RemoveIconAndCloseButton(Window window)
        {
            IntPtr windowHandle = GetWindowHandle(window);
            // Clears only the WS_SYSMENU bit and keeps every other style bit. For example, a style
            // of 0x00C80000 becomes 0x00C00000.
            SetWindowLong(windowHandle, GWL_STYLE, GetWindowLong(windowHandle,GWL_STYLE) & ~WS_SYSMENU);
        }

        #region Private Methods

        private void RegisterForRemoveIconAndCloseButton(Window window)
        {
            // Deferred to SourceInitialized because the style can only be changed once the native
            // window exists.
            window.SourceInitialized += (sender, e) => RemoveIconAndCloseButton(window);
        }

        private void RegisterForClosingControl(Window window, Func<bool> canClose)
        {
            if (canClose == null)
            {
                return;
            }

            IntPtr handle = GetWindowHandle(window);
            if (handle == IntPtr.Zero)
            {
                window.SourceInitialized += (sender, e) => RegisterForClosingControl(window, canClose);
                return;
            }
            // Dictionary.Add throws ArgumentException if a callback is already stored for this
            // handle, so a window can hold only one callback while it is registered.
            canCloseFunctionCollection.Add(handle,canClose);
            window.Closing += (sender, e) =>
            {
                // A callback that returns false cancels the close. It runs on every close attempt,
                // including closes started from code.
                if (!canCloseFunctionCollection[handle].Invoke())
                {
                    e.Cancel = true;
                }
            };
        }

        private void RegisterForRemoval(Window window)
        {
            IntPtr handle = GetWindowHandle(window);
	        window.Closed += (sender, e) =>
            {
                windowCollection.Remove(handle);
                canCloseFunctionCollection.Remove(handle);
            };
        }

        #endregion

        #endregion
    }
}
