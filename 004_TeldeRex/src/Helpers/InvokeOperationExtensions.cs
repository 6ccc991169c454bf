using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using Common.Services;
using NLog;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Gives a RIA invoke operation the form of the Common.IServices methods: a task of a RequestResult.
    /// </summary>
    public static class InvokeOperationExtensions
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Completes when the operation completes. A server error is logged and marked as handled, and the
        /// result then carries Successful false, as the callbacks of the services report it.
        /// </summary>
        public static Task<RequestResult<T>> ToRequestResult<T>(this InvokeOperation<T> operation)
        {
            var tcs = new TaskCompletionSource<RequestResult<T>>();
            operation.Completed += (sender, e) =>
            {
                if (operation.HasError)
                {
                    Logger.Error("{0}: {1}\n{2}", operation.Error.GetType(), operation.Error.Message, operation.Error.StackTrace);
                    operation.MarkErrorAsHandled();
                }

                tcs.TrySetResult(new RequestResult<T>(operation.Value, !operation.HasError));
            };
            return tcs.Task;
        }
    }
}
