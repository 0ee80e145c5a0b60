/*
 * 069's own: the screenshot taker the concern report's TakeScreenshotCommand calls (named under
 * SeldeVan.Waf.Utility.Tracing, which no other part declares).
 */
namespace SeldeVan.Waf.Utility.Tracing
{
    public interface IScreenshotTaker
    {
        void TakeScreenshotAndSave();
    }
}
