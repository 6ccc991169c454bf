// Stand-in for Silverlight's binding validation results.
namespace System.Windows.Controls
{
    public enum ValidationErrorEventAction
    {
        Added,
        Removed
    }

    public class ValidationError
    {
        internal ValidationError(Exception exception)
        {
            Exception = exception;
            ErrorContent = exception == null ? null : exception.Message;
        }

        public object ErrorContent { get; private set; }

        public Exception Exception { get; private set; }
    }
}
