// Stand-in for System.ServiceModel.DomainServices.Client.OperationBase (WCF RIA Services client): the common part of
// load, invoke and submit operations. On completion the operation runs its callback, then its Completed handlers (a
// handler added after completion runs at once); an error that none of them marks as handled is then thrown, as RIA
// Services does, unless the caller asked not to throw.
using System.ComponentModel;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class OperationBase : INotifyPropertyChanged
    {
        private readonly Action<OperationBase> callback;
        private readonly bool throwOnError;
        private EventHandler completed;

        internal OperationBase(Action<OperationBase> callback, object userState, bool throwOnError)
        {
            this.callback = callback;
            this.throwOnError = throwOnError;
            UserState = userState;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler Completed
        {
            add
            {
                if (IsComplete)
                    value(this, EventArgs.Empty);
                else
                    completed += value;
            }
            remove
            {
                completed -= value;
            }
        }

        public object UserState { get; private set; }

        public Exception Error { get; private set; }

        public bool HasError
        {
            get { return Error != null; }
        }

        public bool IsErrorHandled { get; private set; }

        public bool IsComplete { get; private set; }

        public bool IsCanceled { get; private set; }

        public void MarkErrorAsHandled()
        {
            if (Error == null)
                throw new InvalidOperationException("The operation has no error to mark as handled.");
            IsErrorHandled = true;
        }

        /// <summary>Ends the operation: with an error when error is not null, else with the result already set.</summary>
        internal void Complete(Exception error)
        {
            Error = error;
            if (error != null && !throwOnError)
                IsErrorHandled = true;
            IsComplete = true;
            if (callback != null)
                callback(this);
            var handlers = completed;
            completed = null;
            if (handlers != null)
                handlers(this, EventArgs.Empty);
            RaisePropertyChanged("IsComplete");
            if (HasError && !IsErrorHandled)
                throw Error;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
