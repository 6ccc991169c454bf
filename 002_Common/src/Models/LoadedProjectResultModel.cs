/*
 * Carries the outcome of a project load as fixed values: the error flag, the exception and the
 * success flag are set once in the constructor and have only private setters.
 */
using System;

namespace Common.Models
{
    public class LoadedProjectResultModel
    {
        bool pHasError;
        public bool HasError
        {
            get
            {
                return pHasError;
            }
            private set
            {
                pHasError = value;
            }
        }

        Exception pException;
        public Exception Exception
        {
            get
            {
                return pException;
            }
            private set
            {
                pException = value;
            }
        }

        bool pIsSuccessful;
        public bool IsSuccessful
        {
            get
            {
                return pIsSuccessful;
            }
            private set
            {
                pIsSuccessful = value;
            }
        }

        /// <summary>
        /// All three values are stored exactly as passed, and none is checked against another.
        /// Readers should test HasError and IsSuccessful directly instead of inferring them from
        /// whether Exception is null.
        /// </summary>
        public LoadedProjectResultModel(bool hasError, Exception exception, bool isSuccessful)
        {
            this.HasError = hasError;
            this.Exception = exception;
            this.IsSuccessful = isSuccessful;
        }
    }
}
