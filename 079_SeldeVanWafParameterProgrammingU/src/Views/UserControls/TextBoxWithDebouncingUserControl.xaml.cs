/*
 * Debounces typing into a two-way bindable string. Each key release restarts a one-shot threading
 * timer, and when it fires after DebouncingTime milliseconds, Text is copied to BoundText on the
 * UI dispatcher. Values arriving through the binding are written to Text only while the control is
 * unfocused. Losing focus cancels any pending timer and pushes Text at once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    public partial class TextBoxWithDebouncingUserControl
    {
        /// <summary>
        /// Delay in milliseconds, default 100. It is read on each key release, so a new value
        /// applies from the next keystroke.
        /// </summary>
        public static readonly DependencyProperty DebouncingTimeProperty = DependencyProperty.Register("DebouncingTime", typeof(int), typeof(TextBoxWithDebouncingUserControl), new PropertyMetadata(100));
        public int DebouncingTime
        {
            get => (int)GetValue(DebouncingTimeProperty);
            set => SetValue(DebouncingTimeProperty, value);
        }

        public static readonly DependencyProperty BoundTextProperty = DependencyProperty.Register("BoundText"                                                                                  , typeof(string), typeof(TextBoxWithDebouncingUserControl), new FrameworkPropertyMetadata( "", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBoundTextChanged));

        public string BoundText
        {
            get => (string)GetValue(BoundTextProperty);
            set => SetValue(BoundTextProperty, value);
        }

        private static void OnBoundTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Skipped while focused, so an outside update cannot replace text the user is typing.
            if ( d is TextBoxWithDebouncingUserControl tb && tb.BoundText != tb.Text && !tb.IsFocused )
            {
                tb.Text = tb.BoundText;
            }
        }

        public TextBoxWithDebouncingUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created on the first key release and reused afterwards.
        /// </summary>
        private Timer Timer;

        /// <summary>
        /// Timer callback on a thread-pool thread, so dependency property access is marshalled to
        /// the UI thread.
        /// </summary>
        private void UpdateBoundText( object state )
        {
            Action action = () =>
            {
                BoundText = Text;
                CommandManager.InvalidateRequerySuggested();
            };
            Application.Current.Dispatcher.Invoke( action);
        }

        private void TextBoxWithDebouncing_KeyUp( object sender, System.Windows.Input.KeyEventArgs e )
        {
            if (Timer == null )
            {
                // A Timeout.Infinite period makes it fire once. With 100 ms and keys 50 ms apart,
                // the update happens 100 ms after the last key.
                Timer = new Timer( UpdateBoundText, null, DebouncingTime, Timeout.Infinite );
            }
            else
            {
                Timer.Change( DebouncingTime, Timeout.Infinite);
            }
        }

        private void TextBox_LostFocus( object sender, RoutedEventArgs e )
        {
            // Cancels a pending callback so it does not push the value again after this immediate
            // push.
            Timer?.Change( Timeout.Infinite, Timeout.Infinite );
            BoundText = Text;
            Text = BoundText;
        }
    }
}
