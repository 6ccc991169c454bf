/*
 * Bridges event-based asynchronous service calls to Tasks. A TaskCompletionSource is created, and
 * when the call completes, TransferCompletion copies its cancellation, error or result into that
 * source. The core method acts only when the completed call's user state is the source itself, so
 * the source must be passed as that state. The InvokeOperation overloads wrap the operation in
 * AsyncCompletedEventArgs and route it through the core method.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using Common.Services;

namespace Common.Helpers
{
    public static class AsyncAwaitServiceHelper
    {
        /// <summary>
        /// The state becomes the Task's AsyncState. Pass the returned source as the service call's
        /// user state so that TransferCompletion accepts it.
        /// </summary>
        public static TaskCompletionSource<T> CreateSource<T>(object state = null)
        {
            return new TaskCompletionSource<T>(state);
        }

        public static void TransferCompletion<T>(this TaskCompletionSource<T> tcs,
            AsyncCompletedEventArgs e, Func<T> getResult, Action unregisterHandler)
        {
            // A completion with any other state belongs to a different call on the same handler.
            // It is ignored, and that handler stays registered.
            if (e.UserState != tcs)
                return;

            // Cancellation is checked before the error, and getResult runs only on success. The
            // Try* calls make a repeated completion a no-op instead of throwing.
            if (e.Cancelled)
                tcs.TrySetCanceled();
            else if (e.Error != null)
                tcs.TrySetException(e.Error);
            else
                tcs.TrySetResult(getResult());

            // The handler is unregistered only for the matching call, after the task's outcome is
            // already set.
            if (unregisterHandler != null)
                unregisterHandler();
        }

        public static void TransferCompletion<T>(this TaskCompletionSource<T> tcs, InvokeOperation<T> e, Func<T> getResult)
        {
            TransferCompletion(tcs, new AsyncCompletedEventArgs(e.Error, e.IsCanceled, e.UserState), getResult, null);
        }
        

        public static void TransferCompletion<T>(this TaskCompletionSource<T> tcs, InvokeOperation<T> e)
        {
            TransferCompletion(tcs, new AsyncCompletedEventArgs(e.Error, e.IsCanceled, e.UserState), () => e.Value, null);
        }

        public static void TransferCompletion<T>(this TaskCompletionSource<RequestResult<T>> tcs, InvokeOperation<T> e)
        {
            TransferCompletion(tcs, new AsyncCompletedEventArgs(e.Error, e.IsCanceled, e.UserState), () => new RequestResult<T>(e.Value, !e.HasError), null);
        }
    }
}
