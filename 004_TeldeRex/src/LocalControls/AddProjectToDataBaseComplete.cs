/*
 * Defines a callback signature that passes the sender and a save-completion status to listeners.
 */
namespace TeldeRex.LocalControls
{
    using global::Common;

    public delegate void AddProjectToDataBaseComplete(object sender, ConfirmationSaveCompleteStatus saveCompleteStatus);
}
