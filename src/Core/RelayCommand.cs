/*
 * Wraps a delegate as an ICommand so XAML can bind controls to lambdas; an optional predicate
 * decides whether the command is enabled.
 */
using System;
using System.Windows.Input;

namespace DownloaderV3_Basic.Core
{
    public class RelayCommand : ICommand
    {
        private Action<object> _execute;
        private Func<object, bool> _canExecute;

        public event EventHandler? CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-ask CanExecute on its own
            // triggers, such as focus or input changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {

            _execute = execute;
            _canExecute = canExecute;
        }




        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always enabled.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

    }
}
