/*
 * Selects whether a screen capture covers all screens or one window.
 */
using System.Drawing.Imaging;
using System.Windows;

namespace SeldeVan.Baf.Utility.Utilities.UI.ScreenCaptures
{
    public enum ScreenCaptureMode
    {
        AllScreens,
        Window
    }
}
