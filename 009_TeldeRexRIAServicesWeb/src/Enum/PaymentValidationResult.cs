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
        ProjectCount,

        // Client-side results with no server counterpart, added after the server's members so
        // that the numbering of those stays as it is.
        Unauthorized,
        NoIDes,
        NotExist,
        ArchivMaximumCountExceeded,

        // Other names the client uses for the results above.
        OK = Allowed,
        Ok = Allowed,
        OK_000_Дополнительные_условия_отсутствуют = Allowed,
        ExpiratonDateengPassed = Expiration,
        DemoVersionExpiredProject = Expiration,
        WrongRole = Denied,
        PrivateModeDisabled = Denied,
        NotAllowedArchivation = Denied,
        FunctionalityRestricted_60 = Denied,
        UserConunt = UserCount,
        LimitExceeded_77 = UserCount,
        ProjectReviewerLimitationError = ReviewerCount,
        ProjectConunt = ProjectCount,
        ProjectCountIsNotEnough = ProjectCount,
        TryingToCreateMuchMockups = ProjectCount
    }
}
