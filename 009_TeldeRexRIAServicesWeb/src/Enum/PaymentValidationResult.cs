namespace TeldeRex.RIA.Services.Web.Enum
{
    /// <summary>
    /// Values are numbered from zero in declaration order, so inserting a member shifts every later
    /// one.
    /// </summary>
    public enum PaymentValidationResult
    {
        Allowed,
        Expiration,
        OwnerExpiration,
        Denied,
        InvalidInputData,
        UserCount,
        ReviewerCount,
        ProjectCount
    }
}
