/*
 * Provides a date entry control that keeps a text date and a nullable DateTime in step. Each of
 * the two dependency properties has a change callback that updates the other. Text is parsed with
 * the current culture's short date pattern, and a Date is formatted back with the same pattern.
 * Empty text gives a null Date. Text that fails to parse gives DateTime.MinValue, which is never
 * written back, so the typed text stays visible. The equality checks in both callbacks end the
 * back-and-forth after one round.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.UserControls
{
    /// <summary>
    /// Interaction logic for DatePicker.xaml
    /// </summary>
    public partial class DatePicker : UserControl
    {
        private static readonly DependencyProperty DateStringProperty = DependencyProperty.RegisterAttached(
            "DateString",
            typeof(string),
            typeof(DatePicker),
            new PropertyMetadata(null, DateStringChanged));

        private static readonly DependencyProperty DateProperty = DependencyProperty.RegisterAttached(
            "Date",
            typeof(DateTime?),
            typeof(DatePicker),
            new PropertyMetadata(null, DateChanged));

        /// <summary>
        /// Null metadata leaves the default at false.
        /// </summary>
        private static readonly DependencyProperty DateHasErrorProperty = DependencyProperty.RegisterAttached(
            "DateHasError",
            typeof(bool),
            typeof(DatePicker),
            null);

        private static readonly DependencyProperty AcceptEmptyDateProperty = DependencyProperty.RegisterAttached(
            "AcceptEmptyDate",
            typeof(bool),
            typeof(DatePicker),
            null);

        public DatePicker()
        {
            InitializeComponent();

            // Bindings inside the control's XAML resolve against the control's own properties.
            DataContext = this;
        }

        /// <summary>
        /// Parsing and formatting both use this pattern, so a valid date round-trips to the same
        /// text.
        /// </summary>
        public string DateFormat
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
        }

        public string DateString
        {
            get => (string)GetValue(DateStringProperty);
            set => SetValue(DateStringProperty, value);
        }

        private static void DateStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (DatePicker)d;
            var text = (string)e.NewValue;

            DateTime? date;
            if (string.IsNullOrEmpty(text))
            {
                // Empty text is normalised to null. The nested change callback sees null, sets
                // null again, and stops because the value no longer changes.
                picker.DateString = null;
                date = null;
            }
            else
            {
                // Exact parsing means text must match the pattern in full; a partial or impossible
                // date yields MinValue as an error marker.
                date = DateTime.TryParseExact(text, picker.DateFormat, Thread.CurrentThread.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateTime result)
                    ? result
                    : DateTime.MinValue;
            }

            var currentDate = picker.Date;

            // Date is set only when the value differs, which avoids re-entering DateChanged
            // without need.
            if (date != currentDate)
            {
                picker.Date = date;
            }
        }

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        private static void DateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (DatePicker)d;
            var date = (DateTime?)e.NewValue;
            var text = picker.DateString;

            if (date != null)
            {
                // Text is rewritten only when it differs from the formatted date. MinValue and
                // MaxValue are skipped, so an invalid entry is not replaced by a formatted marker
                // date.
                if (date.Value.ToString(picker.DateFormat) != text
                    && date != DateTime.MinValue
                    && date != DateTime.MaxValue)
                {
                    picker.DateString = date.Value.ToString(picker.DateFormat);
                }
            }
            else
            {
                // A null Date clears the text. The guard avoids a redundant set when the text is
                // already null.
                if (text != null)
                {
                    picker.DateString = null;
                }
            }
        }

        public bool DateHasError
        {
            get => (bool)GetValue(DateHasErrorProperty);
            set => SetValue(DateHasErrorProperty, value);
        }

        public bool AcceptEmptyDate
        {
            get => (bool)GetValue(AcceptEmptyDateProperty);
            set => SetValue(AcceptEmptyDateProperty, value);
        }
    }
}
