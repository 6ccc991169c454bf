/*
 * Defines a callback signature that passes the sender and a save-completion status to listeners.
 */
namespace TeldeRex.Common.DataBase
{
    using global::Common;

    public delegate void SaveCompletedEvent(object sender, ConfirmationSaveCompleteStatus saveCompleteStatus);
}
