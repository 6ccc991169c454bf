/*
 * Outcomes of checking user input; Success is 0, so a status field that was never set reads as
 * Success.
 */
namespace TeldeRex.ObjectModel.ProjectEnums
{
  public enum ValidateUserStatus
  {
    Success,
    InvalidUserName,
    InvalidPassword,
    InvalidEmail,
    DuplicateUserName,
    DuplicateEmail,
    Failure,
    Default,
    EmptyInput,
    AlreadyUsed,
    BadPasswordLen,
    EmailSending,
    InvalidInput,
  }
}
