/*
 * Carries the settings that DateTimeValidationRule reads: whether an empty entry is accepted, and
 * optional lower and upper date limits. The values are dependency properties on a FrameworkElement
 * so that XAML can bind them, which is not possible for properties of a ValidationRule, since that
 * is not a DependencyObject. The registrations pass no metadata, so AcceptEmptyDate defaults to
 * false and both limits default to null.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    #region Using Directives

    using System;
    using System.Windows;

    #endregion

    /// <summary>
    /// This class is used to take the information to the validation rule about the valid date range and the empty date
    /// is accepted rule.
    /// </summary>
    /// <seealso cref="System.Windows.FrameworkElement" /> 
    public class ValidDateRange : FrameworkElement
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the flag which replicates the user Empty date input is accepted 
        /// </summary>
        public bool AcceptEmptyDate
        {
            // Writes go through the dependency property system, so a binding can change
            // AcceptEmptyDate after the rule holding this object was created.
            set { this.SetValue(ValidDateRange.AcceptEmptyDateProperty, value); }
            get { return (bool)this.GetValue(ValidDateRange.AcceptEmptyDateProperty); }
        }

        /// <summary>
        /// Gets or sets the lower limit of the valid date range.
        /// </summary>
        public DateTime? DateFrom
        {
            // Null leaves the range open at the bottom. The rule rejects only dates earlier than
            // this, so a date equal to DateFrom passes.
            set { this.SetValue(ValidDateRange.DateFromProperty, value); }
            get { return (DateTime?)this.GetValue(ValidDateRange.DateFromProperty); }
        }

        /// <summary>
        /// Gets or sets the DateTo. It is an extreme upper limit of the vaild date range.
        /// </summary>
        public DateTime? DateTo
        {
            // Null leaves the range open at the top. A date equal to DateTo still passes; only
            // later ones are rejected, and the comparison includes the time of day.
            set { this.SetValue(ValidDateRange.DateToProperty, value); }
            get { return (DateTime?)this.GetValue(ValidDateRange.DateToProperty); }
        }
        #endregion

        #region Fields/Constants

        /// <summary>
        /// Dependency attached property to serve the validation rule with setting of empte date acceptance
        /// </summary>
        private static readonly DependencyProperty AcceptEmptyDateProperty = DependencyProperty.RegisterAttached(
            "AcceptEmptyDate", typeof(bool), typeof(ValidDateRange), null);

        /// <summary>
        /// Dependency attached property to serve the validation rule with setting of lower valid interval limit
        /// </summary>
        private static readonly DependencyProperty DateFromProperty = DependencyProperty.RegisterAttached(
            "DateFrom", typeof(DateTime?), typeof(ValidDateRange), null);

        /// <summary>
        /// Dependency attached property to serve the validation rule with setting of upper valid interval limit
        /// </summary>
        private static readonly DependencyProperty DateToProperty = DependencyProperty.RegisterAttached(
            "DateTo", typeof(DateTime?), typeof(ValidDateRange), null);
        #endregion
    }
}
