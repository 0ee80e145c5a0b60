/*
 * The WAF pop-up window: a dialog that holds one view as its direct content (so the view can set the window's
 * DialogResult and close it through its Parent), with the application's popup style and a size chosen by level.
 * Written from its callers (075 legal information, 078 login, 079 parameter programming, 082 product history).
 */
using System.Windows;

namespace SeldeVan.Waf.Utility.Ui
{
    public class WafPopupWindow : Window
    {
        /// <summary>The window sizes callers ask for; Default sizes the window to its content.</summary>
        public enum WindowSize
        {
            Default,
            ExtraSmall,
            Small,
            Medium,
            Large,
            ExtraLargeDynamicX,
            ExtraExtraLargeDynamicX,
            Level1,
            Level2
        }

        public WafPopupWindow(FrameworkElement view, string title)
            : this(view, title, true, WindowSize.Default)
        {
        }

        public WafPopupWindow(FrameworkElement view, string title, WindowSize size)
            : this(view, title, true, size)
        {
        }

        public WafPopupWindow(FrameworkElement view, string title, bool isModal)
            : this(view, title, isModal, WindowSize.Default)
        {
        }

        public WafPopupWindow(FrameworkElement view, string title, bool isModal, WindowSize size)
        {
            this.Title = title;
            this.Content = view;
            this.IsModal = isModal;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowInTaskbar = !isModal;

            try
            {
                this.Style = (Style)this.FindResource("waf:PopupWindow");
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // The host supplies the waf:* styles; without them the window keeps the system look.
            }

            if (isModal && Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow != this)
            {
                this.Owner = Application.Current.MainWindow;
            }

            SetSize(size);
        }

        public WafPopupWindow(FrameworkElement view, string title, bool isModal, WindowSize size, double width, double height)
            : this(view, title, isModal, size)
        {
            this.SizeToContent = SizeToContent.Manual;
            this.Width = width;
            this.Height = height;
        }

        public bool IsModal { get; private set; }

        private void SetSize(WindowSize size)
        {
            switch (size)
            {
                case WindowSize.ExtraSmall:
                    SetFixedSize(400, 250);
                    break;
                case WindowSize.Small:
                    SetFixedSize(500, 350);
                    break;
                case WindowSize.Medium:
                case WindowSize.Level1:
                    SetFixedSize(700, 500);
                    break;
                case WindowSize.Large:
                case WindowSize.Level2:
                    SetFixedSize(900, 650);
                    break;
                case WindowSize.ExtraLargeDynamicX:
                    this.SizeToContent = SizeToContent.Width;
                    this.MinWidth = 1000;
                    this.Height = 750;
                    break;
                case WindowSize.ExtraExtraLargeDynamicX:
                    this.SizeToContent = SizeToContent.Width;
                    this.MinWidth = 1200;
                    this.Height = 850;
                    break;
                default:
                    this.SizeToContent = SizeToContent.WidthAndHeight;
                    break;
            }
        }

        private void SetFixedSize(double width, double height)
        {
            this.SizeToContent = SizeToContent.Manual;
            this.Width = width;
            this.Height = height;
        }
    }
}
