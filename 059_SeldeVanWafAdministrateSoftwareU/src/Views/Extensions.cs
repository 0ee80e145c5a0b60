using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views
{
    /// <summary>
    /// Static class Extensions.
    /// </summary>
    [DebuggerNonUserCode]
    public static class Extensions
    {
        /// <summary>
        /// Gets the parent window.
        /// </summary>
        /// <param name="userControl">The user control.</param>
        /// <returns>Returns parent window.</returns>
        public static Window GetParentWindow(this UserControl userControl)
        {
            var parent = userControl.Parent as FrameworkElement;
            while (parent != null)
            {
                var window = parent as Window;
                if (window != null)
                {
                    return window;
                }
                parent = parent.Parent as FrameworkElement;
            }
            return null;
        }

        /// <summary>
        /// Adds the style to contentControl.
        /// </summary>
        /// <param name="contentControl">The content control.</param>
        /// <param name="styleName">Name of the style.</param>
        public static void SetStyle(this ContentControl contentControl, string styleName)
        {
            var dictionary = new ResourceDictionary()
                                 {
                                     Source = new System.Uri("/" + assembly.GetName().Name + ";component/Views/Styles/" + styleName, UriKind.Relative)
                                 };

            contentControl.Resources.MergedDictionaries.Add(dictionary);
        }

        private static readonly Assembly assembly = typeof(Extensions).Assembly;
    }
}
