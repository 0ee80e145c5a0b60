/*
 * Stand-in for SeldeVan.Baf.Ui.Common.DelegateCommand (the maker's UI framework): an ICommand over
 * delegates, with or without the command parameter; can-execute is re-queried by WPF's CommandManager.
 */
using System;
using System.Windows.Input;

namespace SeldeVan.Baf.Ui.Common
{
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
            : this(o => execute(), canExecute == null ? (Func<object, bool>)null : o => canExecute())
        {
        }

        public DelegateCommand(Action<object> execute)
            : this(execute, (Func<object, bool>)null)
        {
        }

        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
