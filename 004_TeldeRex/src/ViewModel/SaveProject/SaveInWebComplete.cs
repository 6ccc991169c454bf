/*
 * Defines a callback signature that passes the sender and a save-completion status to listeners.
 */
namespace TeldeRex.ViewModel.SaveProject
{
    using global::Common;

    public delegate void SaveInWebComplete(object sender, ConfirmationSaveCompleteStatus saveCompleteStatus);
}
