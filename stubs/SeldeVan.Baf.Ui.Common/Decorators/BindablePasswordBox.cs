/*
 * Stand-in for SeldeVan.Baf.Ui.Common.Decorators.BindablePasswordBox (the maker's UI framework):
 * a PasswordBox wrapped so that its password is a bindable dependency property; the inner box's
 * PasswordChanged event is raised on the decorator too.
 */
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Baf.Ui.Common.Decorators
{
    public class BindablePasswordBox : Decorator
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
            "Password",
            typeof(string),
            typeof(BindablePasswordBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordPropertyChanged));

        // The inner PasswordBox's bubbling event reaches handlers set on the decorator.
        public static readonly RoutedEvent PasswordChangedEvent = PasswordBox.PasswordChangedEvent.AddOwner(typeof(BindablePasswordBox));

        private readonly PasswordBox passwordBox;
        private bool isSyncing;

        public BindablePasswordBox()
        {
            passwordBox = new PasswordBox();
            passwordBox.PasswordChanged += OnInnerPasswordChanged;
            Child = passwordBox;
        }

        public event RoutedEventHandler PasswordChanged
        {
            add { AddHandler(PasswordChangedEvent, value); }
            remove { RemoveHandler(PasswordChangedEvent, value); }
        }

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        private static void OnPasswordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (BindablePasswordBox)d;
            if (box.isSyncing)
            {
                return;
            }

            box.isSyncing = true;
            box.passwordBox.Password = (string)e.NewValue ?? string.Empty;
            box.isSyncing = false;
        }

        private void OnInnerPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (isSyncing)
            {
                return;
            }

            isSyncing = true;
            Password = passwordBox.Password;
            isSyncing = false;
        }
    }
}
