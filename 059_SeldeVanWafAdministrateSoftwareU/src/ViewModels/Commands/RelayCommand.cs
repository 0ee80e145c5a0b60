/*
 * Wraps an execute delegate and an optional predicate as a WPF ICommand. CanExecuteChanged is
 * forwarded to CommandManager.RequerySuggested, so WPF re-queries CanExecute on its own triggers,
 * such as input and focus changes, rather than on any call from this class.
 */
using System;
using System.Windows.Input;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels.Commands
{
    /// <summary>
    /// A command whose sole purpose is to relay its functionality to other objects by invoking delegates. The default
    /// return value for the CanExecute method is 'true'. This class allows you to accept command parameters in the
    /// predicate and command handler methods.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Private Members

        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of RelayCommand
        /// </summary>
        /// <param name="execute">execute actions to perform</param>
        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }

        /// <summary>
        /// Constructor of RelayCommand. Creates a new command.
        /// </summary>
        /// <param name="execute">execute actions to perform</param>
        /// <param name="canExecute">validate action</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Checking here rather than in Execute means a missing handler fails when the command
            // is built, not when it is first used.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion // Constructors

        #region ICommand Members

        /// <summary>
        /// ICommand interface implementation.
        /// Determines whether this <see cref="RelayCommand"/> can execute in its current state.
        /// </summary>
        /// <param name="parameter">Command parameter, passed to the validate action.</param>
        /// <returns>true if this command can be executed; otherwise, false.</returns>
        public bool CanExecute(object parameter)
        {
            // A null predicate leaves the command always enabled. Otherwise the parameter is
            // passed straight to the predicate.
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// ICommand interface implementation.
        /// Occurs when changes occur that affect whether the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // CommandManager holds RequerySuggested handlers weakly, so a subscriber that keeps no
            // other reference to its handler can lose it to garbage collection.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// ICommand interface implementation.
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">Command parameter, passed to the execute action.</param>
        public void Execute(object parameter)
        {
            // Nothing checks CanExecute here. WPF command sources check it first, but a direct
            // call runs the delegate regardless.
            _execute(parameter);
        }
        #endregion // ICommand Members
    }
}
