// Stand-in for Prism 5's Microsoft.Practices.Prism.Commands: only the members this program calls.
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public event EventHandler CanExecuteChanged
        {
            // In this stub the event is tied to WPF's CommandManager.RequerySuggested, so
            // CanExecute is requeried on input changes; Prism 5's DelegateCommand raises it only
            // through RaiseCanExecuteChanged.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }

    /// <summary>a command whose parameter is converted to T; a XAML string parameter goes through T's type converter</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        private static T convert(object parameter)
        {
            // Prism 5 casts the parameter directly, without this type-converter step for strings.
            if (parameter is string && typeof(T) != typeof(string) && typeof(T) != typeof(object))
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString((string)parameter);
            }
            return parameter == null ? default(T) : (T)parameter;
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(convert(parameter));
        }

        public void Execute(object parameter)
        {
            execute(convert(parameter));
        }
    }
}
