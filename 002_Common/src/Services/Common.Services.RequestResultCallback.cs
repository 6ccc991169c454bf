/*
 * Callback shape that receives a request's outcome wrapped in RequestResult.
 */
namespace Common.Services
{
    using Common.Services;

    public delegate void RequestResultCallback<TResult>(RequestResult<TResult> result);
}
