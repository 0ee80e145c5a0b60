using System;
using System.Windows;
using System.Windows.Controls;
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    public class NullableComboBox : ComboBox
    {
        /// <summary>
        /// Dependency Property for setting default value which loaded from database
        /// </summary>
        public static readonly DependencyProperty DefaultIndexProperty = DependencyProperty.Register("DefaultIndex", typeof(Int32), typeof(NullableComboBox), new PropertyMetadata((0)));

        /// <summary>
        /// Default index of combobox
        /// </summary>
        public int DefaultIndex
        {
            get { return (int)GetValue(DefaultIndexProperty); }
            set { SetValue(DefaultIndexProperty, value); }
        }

        /// <summary>
        /// Set SelectionChanged event to get default value on loaded combobox
        /// </summary>
        public NullableComboBox()
        {
            this.SelectionChanged += new SelectionChangedEventHandler(NullableComboBox_SelectionChanged);
        }

        /// <summary>
        /// Get default value of combobox if combobox has no selected value
        /// </summary>
        private void NullableComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.SelectedItem == null)
            {
                this.SelectedIndex = DefaultIndex;
            }
        }
    }
}
