/*
 * A date-picking dialog that copies its list selection into a LogDateSelectorViewModel. The view
 * model's DatesSelected notification toggles the OK button, and its CloseForm notification sends
 * the dates out before the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.TechTool2.InstallationCheck.Model;
using SeldeVan.TechTool2.InstallationCheck.ViewModel;

namespace SeldeVan.TechTool2.InstallationCheck
{
    /// <summary>
    /// Interaction logic for LogDateSelector.xaml
    /// </summary>
    public partial class LogDateSelector : Window
    {
        #region Events and specific methods for event RaiseFormCloseEvent

        public event EventHandler<FormCloseEventArgs> RaiseFormCloseEvent;

        protected virtual void OnRaiseFormCloseEvent(FormCloseEventArgs e)
        {
            // Copying to a local means a handler removed after the null check cannot cause a null
            // call.
            EventHandler<FormCloseEventArgs> handler = RaiseFormCloseEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        public LogDateSelector()
        {
            // Must run first, because the DataContext cast below depends on the view model that
            // the XAML assigns.
            InitializeComponent();

            ((LogDateSelectorViewModel)this.DataContext).PropertyChanged += new PropertyChangedEventHandler(LogDateSelector_PropertyChanged);
        }

        private void LogDateSelector_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DatesSelected")
            {
                cmdOk.IsEnabled = ((LogDateSelectorViewModel)sender).DatesSelected;
            }
            if (e.PropertyName == "CloseForm")
            {
                // The event fires before Close, so subscribers receive the dates while this window
                // still exists.
                OnRaiseFormCloseEvent(new FormCloseEventArgs(((LogDateSelectorViewModel)sender).SelectedDates.ToArray()));
                this.Close();
            }
        }

        private void Dates_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilt from every selected item on each change, so the view model always holds the
            // full current selection as short date strings formatted by the current culture.
            List<string> newDates = new List<string>();
            foreach (Date dates in Dates.SelectedItems)
            {
                newDates.Add(dates.d.ToShortDateString());
            }
            ((LogDateSelectorViewModel)this.DataContext).SelectedDates = newDates;
        }
    }
}
