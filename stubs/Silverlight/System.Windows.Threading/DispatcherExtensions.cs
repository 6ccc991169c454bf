// Stand-in for the Dispatcher.InvokeAsync extensions the async support pack added to Silverlight: the work is queued
// with BeginInvoke and the task completes when the dispatcher has run it.
using System.Threading.Tasks;

namespace System.Windows.Threading
{
    public static class DispatcherExtensions
    {
        public static Task InvokeAsync(this Dispatcher dispatcher, Action action)
        {
            return dispatcher.InvokeAsync<object>(() => { action(); return null; });
        }

        public static Task<TResult> InvokeAsync<TResult>(this Dispatcher dispatcher, Func<TResult> function)
        {
            var tcs = new TaskCompletionSource<TResult>();
            dispatcher.BeginInvoke(() =>
            {
                try
                {
                    tcs.SetResult(function());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            return tcs.Task;
        }
    }
}
