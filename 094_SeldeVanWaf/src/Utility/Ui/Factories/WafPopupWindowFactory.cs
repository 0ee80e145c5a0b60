// Factory of the WAF popup window (written from its caller, 083's Main/MainViewPresenter, which shows its
// dialogs through it).
using System.Windows;

namespace SeldeVan.Waf.Utility.Ui.Factories
{
    /// <summary>Creates popup windows holding one view.</summary>
    public class WafPopupWindowFactory
    {
        /// <summary>Creates a modal popup window holding the view.</summary>
        public virtual WafPopupWindow Create(FrameworkElement view, string title)
        {
            return new WafPopupWindow(view, title);
        }

        /// <summary>Creates a popup window holding the view, with the given modality and size.</summary>
        public virtual WafPopupWindow Create(FrameworkElement view, string title, bool isModal, WafPopupWindow.WindowSize size)
        {
            return new WafPopupWindow(view, title, isModal, size);
        }
    }
}
