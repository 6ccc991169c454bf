using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace TeldeRex.Command
{
    #region RelayCommand<T>

    /// <summary>
    /// A command whose sole purpose is to 
    /// relay its functionality to other
    /// objects by invoking delegates. The
    /// default return value for the CanExecute
    /// method is 'true'.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        readonly Action<T> executeMethod;
        readonly Dispatcher rootDispatcher;
        readonly Func<T, bool> canExecuteMethod;

        #region Constructor

        /// <summary>
        /// No CanExecute delegate, so CanExecute always returns true.
        /// </summary>
        public RelayCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="executeMethod">The execution logic.</param>
        /// <param name="canExecuteMethod">The execution status logic.</param>
        public RelayCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            this.executeMethod = null;
            this.canExecuteMethod = null;

            // Throws only when both delegates are null; a null executeMethod alone is allowed and
            // makes Execute do nothing.
            if (executeMethod == null && canExecuteMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;

            // The dispatcher is captured only when an application is running; without one, events
            // are raised on the calling thread.
            if (Application.Current != null)
            {
                this.rootDispatcher = Deployment.Current.Dispatcher;
            }
        }

        #endregion

        #region ICommand Members

        [SuppressMessage("Microsoft.Contracts", "NonNullParam")]
        public bool CanExecute(T parameter)
        {
            return this.canExecuteMethod == null || this.canExecuteMethod(parameter);
        }

        [SuppressMessage("Microsoft.Contracts", "NonNullParam")]
        public void Execute(T parameter)
        {
            if (this.executeMethod != null)
            {
                this.executeMethod(parameter);
            }
        }

        /// <summary>
        /// Occurs when changes occur that affect whether or not the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raises the <see cref="CanExecuteChanged"/> event.
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                // Raised from a background thread, the event is re-posted to the UI dispatcher, so
                // handlers that touch controls run on the UI thread.
                if (rootDispatcher != null && !rootDispatcher.CheckAccess())
                {
                    rootDispatcher.BeginInvoke(new Action(OnCanExecuteChanged));
                    return;
                }

                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/> so every 
        /// command invoker can requery <see cref="CanExecute"/>.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            this.OnCanExecuteChanged();
        }

        /// <summary>
        /// The cast throws when the parameter is not a T; a null parameter with a value-type T
        /// throws as well.
        /// </summary>
        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute((T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            Execute((T)parameter);
        }

        #endregion
    }

    #endregion

}
