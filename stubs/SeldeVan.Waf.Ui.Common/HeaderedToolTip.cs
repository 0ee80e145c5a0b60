/*
 * Stand-in for SeldeVan.Waf.Ui.Common.HeaderedToolTip (the maker's UI framework): a tool tip whose text
 * is the MessageText property (callers append shortcut keys to it).
 */
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.Ui.Common
{
    public class HeaderedToolTip : ToolTip
    {
        public static readonly DependencyProperty MessageTextProperty = DependencyProperty.Register(
            "MessageText", typeof(string), typeof(HeaderedToolTip), new PropertyMetadata(string.Empty, OnMessageTextChanged));

        private readonly TextBlock messageBlock = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 320 };

        public HeaderedToolTip()
        {
            Content = messageBlock;
        }

        public string MessageText
        {
            get { return (string)GetValue(MessageTextProperty); }
            set { SetValue(MessageTextProperty, value); }
        }

        private static void OnMessageTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HeaderedToolTip)d).messageBlock.Text = (string)e.NewValue ?? string.Empty;
        }
    }
}
