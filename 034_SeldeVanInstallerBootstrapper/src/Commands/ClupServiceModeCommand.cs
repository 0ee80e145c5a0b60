/*
 * Wraps two delegates as a WPF ICommand. Execute calls the action with the command parameter, and
 * CanExecute asks the predicate and answers false when no predicate was given. Change notification
 * is handed to CommandManager.RequerySuggested, which WPF raises by itself whenever the UI may
 * need re-checking.
 */
using System;
using System.Windows.Input;

namespace SeldeVan.Installer.Bootstrapper.Commands
{
    public class ClupServiceModeCommand : ICommand
    {
       
        #region Declaration Section

        private readonly Action<object> _executemethod;
        private readonly Func<object, bool> _canexecutemethod;

        #endregion
        #region Constructor
        public ClupServiceModeCommand(Action<object> executemethod, Func<object, bool> canexecutemethod)
        {
            this._executemethod = executemethod;
            this._canexecutemethod = canexecutemethod;
        }

        #endregion

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            if (this._canexecutemethod != null)
            {
                return this._canexecutemethod(parameter);
            }

            return false;
        }

        /// <summary>
        /// Handlers are attached to the static RequerySuggested event, so this command never raises
        /// CanExecuteChanged itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }


        public void Execute(object parameter)
        {
            this._executemethod(parameter);
        }

        #endregion
    }

}
