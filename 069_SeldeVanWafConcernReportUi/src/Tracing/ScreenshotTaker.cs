/*
 * 069's own: captures all screens through 046's ScreenCapturer and saves the picture as a PNG file
 * in the Tech Tool temp folder (CommonApplicationData\Tech Tool\Temp\ConcernReportScreenshot).
 */
using System;
using System.IO;
using SeldeVan.Baf.Utility.Utilities.UI.ScreenCaptures;

namespace SeldeVan.Waf.Utility.Tracing
{
    public class ScreenshotTaker : IScreenshotTaker
    {
        public void TakeScreenshotAndSave()
        {
            var path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Tech Tool", "Temp", "ConcernReportScreenshot");
            Directory.CreateDirectory(path);
            using (var capturer = ScreenCapturer.Capture(ScreenCaptureMode.AllScreens))
            {
                capturer.Save(Path.Combine(path, $"Screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.png"));
            }
        }
    }
}
