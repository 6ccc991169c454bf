// Stand-in for System.ServiceModel.DomainServices.Client.DomainOperationException and OperationErrorStatus (WCF RIA Services client).
namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>The kind of failure a DomainOperationException reports.</summary>
    public enum OperationErrorStatus
    {
        /// <summary>The server could not be reached or failed while running the operation.</summary>
        ServerError,
        /// <summary>Validation of the entities to submit failed.</summary>
        ValidationFailed
    }

    /// <summary>The error of a load, invoke or submit operation, reported through the operation's Error.</summary>
    public class DomainOperationException : Exception
    {
        public DomainOperationException(string message, OperationErrorStatus status)
            : this(message, status, null)
        {
        }

        public DomainOperationException(string message, OperationErrorStatus status, Exception innerException)
            : base(message, innerException)
        {
            Status = status;
        }

        public OperationErrorStatus Status { get; private set; }
    }
}
