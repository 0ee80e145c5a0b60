/*
 * A tree item header user control that exposes a mismatch value and a header text as dependency
 * properties, so XAML can bind to both.
 */
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.BusinessRules;


namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Controls
{
    [ExcludeFromCodeCoverage]
    public partial class TreeViewItemHeaderControl : UserControl
    {
        public static readonly DependencyProperty MismatchProperty =
            DependencyProperty.Register("MismatchProperty", typeof(object), typeof(TreeViewItemHeaderControl),
                                        new PropertyMetadata(""));

        public static readonly DependencyProperty HeaderItemTextProperty =
           DependencyProperty.Register("HeaderItemText", typeof(string), typeof(TreeViewItemHeaderControl),
                                       new PropertyMetadata(""));

        public TreeViewItemHeaderControl()
        {
            InitializeComponent();
            // The data context is set on the inner panel rather than on the control itself. The
            // panel's bindings then resolve against these properties, while the control's own
            // DataContext still inherits from its parent, so bindings set on the control from
            // outside keep working.
            _stackPanel.DataContext = this;
        }

        public MismatchType? Mismatch
        {
            get
            {
                return (MismatchType?)GetValue(MismatchProperty);
            }
            set
            {
                SetValue(MismatchProperty, value);
            }
        }

        /// <summary>
        /// Defaults to an empty string through the property metadata; the getter casts the stored
        /// value back to string.
        /// </summary>
        public string HeaderItemText
        {
            get
            {
                return (string)GetValue(HeaderItemTextProperty);
            }
            set
            {
                SetValue(HeaderItemTextProperty, value);
            }
        }
    }
}
