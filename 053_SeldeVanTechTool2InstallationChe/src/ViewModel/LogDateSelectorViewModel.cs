using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SeldeVan.TechTool2.InstallationCheck.Managers.Data;

namespace SeldeVan.TechTool2.InstallationCheck.ViewModel
{
    /// <summary>
    /// Dates of the installation logs to choose from; OK asks the view to close ("CloseForm").
    /// </summary>
    public class LogDateSelectorViewModel : INotifyPropertyChanged
    {
        private List<string> _selectedDates = new List<string>();

        public LogDateSelectorViewModel()
        {
            Dates = InstallationLogDates.GetDates().Select(date => new Date { d = date }).ToList();
            OkCommand = new OkDelegateCommand(() => OnPropertyChanged("CloseForm"));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<Date> Dates { get; private set; }

        public List<string> SelectedDates
        {
            get
            {
                return _selectedDates;
            }
            set
            {
                _selectedDates = value ?? new List<string>();
                OnPropertyChanged("SelectedDates");
                OnPropertyChanged("DatesSelected");
            }
        }

        public bool DatesSelected => _selectedDates.Count > 0;

        public ICommand OkCommand { get; private set; }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private class OkDelegateCommand : ICommand
        {
            private readonly Action _execute;

            public OkDelegateCommand(Action execute)
            {
                _execute = execute;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                _execute();
            }
        }
    }
}
