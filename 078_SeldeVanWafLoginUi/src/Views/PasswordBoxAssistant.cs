namespace SeldeVan.Waf.Login.Ui.Views
{
    using System.Windows;
    using System.Windows.Controls;

    // used by the WAF to get the password from the password field.
    /// <summary>
    /// The password box assistant.
    /// </summary>
    public static class PasswordBoxAssistant
    {
        #region Fields

        /// <summary>
        /// The bound password property.
        /// </summary>
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached(
            "BoundPassword",
            typeof(string),
            typeof(PasswordBoxAssistant),
            new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

        /// <summary>
        /// The bind password property.
        /// </summary>
        public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached(
            "BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// The updating password property.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached(
            "UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false));

        private static string pwd = "";
        #endregion Fields

        #region Properties

        public static string Password
        {
            get { return pwd; }
            set { pwd = value; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Called when the bound password dependency property changed.
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="e">The dependency property changed event arguments.</param>
        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;

            // only handle this event when the property is attached to a PasswordBox
            // and when the BindPassword attached property has been set to true
            if (box == null || !GetBindPassword(d))
            {
                return;
            }

            // avoid recursive updating by ignoring the box's changed event
            box.PasswordChanged -= HandlePasswordChanged;

            string newPassword = (string)e.NewValue;

            if (!GetUpdatingPassword(box))
            {
                box.Password = newPassword;
            }

            // restore the flag
            box.PasswordChanged += HandlePasswordChanged;
        }

        /// <summary>
        /// Called when the bind password dependency property changed.
        /// </summary>
        /// <param name="dp">The dependency object.</param>
        /// <param name="e">The dependency property changed event arguments.</param>
        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            // when the BindPassword attached property is set on a PasswordBox,
            // start listening to its PasswordChanged event
            var box = dp as PasswordBox;

            if (box == null)
            {
                return;
            }

            var oldBindingValue = (bool)e.OldValue;
            var bindingValue = (bool)e.NewValue;
            if (oldBindingValue)
            {
                box.PasswordChanged -= HandlePasswordChanged;
            }

            if (bindingValue)
            {
                box.PasswordChanged += HandlePasswordChanged;
            }
        }

        /// <summary>
        /// Handles the password changed event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = sender as PasswordBox;

            // set a flag to indicate that we're updating the password
            SetUpdatingPassword(box, true);

            // push the new password into the BoundPassword property
            SetBoundPassword(box, box.Password);
            SetUpdatingPassword(box, false);
        }

        /// <summary>
        /// Sets the BindPassword dependency property.
        /// The password binding is only active when this property is set to 'true'
        /// </summary>
        /// <param name="dp">The element to set the value for.</param>
        /// <param name="value"><c>true</c> to bind password to property; otherwise <c>false</c>.</param>
        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }

        /// <summary>
        /// Gets the BindPassword dependency property.
        /// </summary>
        /// <param name="dp">The element to get the value for.</param>
        /// <returns><c>true</c> if password binding is bound to property; otherwise <c>false</c>.</returns>
        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }

        /// <summary>
        /// Gets the BoundPassword dependency property.
        /// </summary>
        /// <param name="dp">The element to get the value for.</param>
        /// <returns>The bound password.</returns>
        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(BoundPassword);
        }

        /// <summary>
        /// Sets the BoundPassword dependency property.
        /// This property is used to get the value of the PasswordBox.
        /// </summary>
        /// <param name="dp">The element to set the value for.</param>
        /// <param name="value">The bound password.</param>
        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPassword, value);
        }

        /// <summary>
        /// Gets the a flag indicating whether we are currently handling
        /// an update of the password.
        /// </summary>
        /// <param name="dp">The element to get the value for.</param>
        /// <returns>
        /// <c>true</c> if updating password; otherwise <c>false</c>.
        /// </returns>
        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        /// <summary>
        /// Sets the a flag indicating whether we are currently handling
        /// an update of the password.
        /// </summary>
        /// <param name="dp">The element to set the value for.</param>
        /// <param name="value"><c>true</c> to update the password; otherwise <c>false</c>.</param>
        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }

        #endregion Methods
    }
}
