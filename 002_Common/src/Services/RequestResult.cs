namespace Common.Services
{
    /// <summary>
    /// Represent result of call async service function 
    /// </summary>
    /// <typeparam name="TResult">Result type</typeparam>
    public class RequestResult<TResult>
    {
        /// <summary>
        /// Initialize instance of RequestResult
        /// </summary>
        /// <param name="result">Contains result</param>
        /// <param name="successful">Information, that calling method was successfull</param>
        public RequestResult(TResult result, bool successful)
        {
            // A failed call can still carry a partial or default Result, so callers should check
            // Successful before reading it.
            Result = result;
            Successful = successful;
        }

        /// <summary>
        /// Initialize instance of RequestResult
        /// </summary>
        /// <param name="result">Contains result</param>
        public RequestResult(TResult result)
            : this(result, true) { }

        /// <summary>
        /// Information, that call method was completed without errors
        /// </summary>
        public bool Successful { get; set; }

        /// <summary>
        /// Return result of called async method
        /// </summary>
        public TResult Result { get; set; }
    }
}
