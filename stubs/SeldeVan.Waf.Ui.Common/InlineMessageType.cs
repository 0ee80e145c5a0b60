/*
 * Stand-in for SeldeVan.Waf.Ui.Common.InlineMessageType (the maker's UI framework): the kinds of
 * message an InlineMessage strip shows; None shows nothing.
 */
namespace SeldeVan.Waf.Ui.Common
{
    public enum InlineMessageType
    {
        None,
        Information,
        DataRead,
        Success,
        Warning,
        Error,

        // Another name callers give the same message kind.
        Info = Information
    }
}
