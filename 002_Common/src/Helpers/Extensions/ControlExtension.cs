/*
 * Runs a delegate on a WPF dispatcher's thread. If the caller already has access, the delegate
 * runs directly; otherwise it is queued with InvokeAsync and awaited. The UIElement overloads
 * forward to the Dispatcher overloads, using the element's own dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Common.Helpers.Extensions
{
    public static class ControlExtension
    {
        public async static void InvokeOrExecute(this UIElement control,Action action)
        {
            control.Dispatcher.InvokeOrExecute(action);
        }

        /// <summary>
        /// Being async void, this returns before a queued action has run, and the caller gets no
        /// task to await.
        /// </summary>
        public async static void InvokeOrExecute(this Dispatcher dispatcher,Action action)
        {
            if(dispatcher.CheckAccess())
                action();
            else
                await dispatcher.InvokeAsync(action);
        }

        /// <summary>
        /// On the dispatcher thread the function runs synchronously, so the returned task is
        /// already complete.
        /// </summary>
        public static async Task<TResult> InvokeOrExecute<TResult>(this Dispatcher dispatcher,Func<TResult> function)
        {
            TResult result = default(TResult);
            if(dispatcher.CheckAccess())
                result = function();
            else
                result = await dispatcher.InvokeAsync(function);
            return result;
        }

        public static async Task<TResult> InvokeOrExecute<TResult>(this UIElement control, Func<TResult> function)
        {
            return await control.Dispatcher.InvokeOrExecute(function);
        }
    }
}
