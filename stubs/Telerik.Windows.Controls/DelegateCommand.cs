// Stand-in for Telerik UI for WPF.
namespace Telerik.Windows.Controls
{
    using System;
    using System.Windows.Input;

    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;

        /// <summary>
        /// Unlike Telerik's class, there is no can-execute predicate overload here.
        /// </summary>
        public DelegateCommand(Action<object> execute)
        {
            this._execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this._execute(parameter);
        }
    }
}
