/*
 * Wraps delegates as ICommand implementations for binding. The plain command runs its action and
 * never changes state. The generic one casts the command parameter to T for both its optional
 * predicate and its action, and raises CanExecuteChanged only when RaiseCanExecuteChanged is
 * called.
 */
using System;
using System.Windows.Input;

namespace Ixdalin.UserInterfaces.Mvvm
{
    /// <summary>
    /// Command that runs an action and can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;

        public DelegateCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// The accessors are empty because CanExecute is constant, so no handler is stored and the
        /// event never fires.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }

    /// <summary>
    /// Command that runs an action with its parameter, where the optional can-execute allows it.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate, every parameter is accepted.
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        /// <summary>
        /// Bindings query CanExecute again only after this call.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
