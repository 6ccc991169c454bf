namespace Common.MessageAggregator
{
    /// <summary>
    /// Chooses which two-button layout a message window shows; None shows no button pair.
    /// </summary>
    public enum ButtonPattern
    {
        None,

        YesNo,

        OkCancel,

        ContinueCancel,

        UpgradeCancel,

        ResendOk,

        // Left button OK, right button Cancel: the same as OkCancel.
        LeftRightOkCancel = OkCancel,

        YesCancel,

        Ok
    }

    /// <summary>
    /// Bundles the text of a message window; popup overloads take it in place of separate strings.
    /// </summary>
    public interface IMessageAggregator
    {
        // Summary:
        //     Gets the message
        //
        // Returns:
        //     Message.
        string Message { get; }
        //
        // Summary:
        //     Gets the title
        //
        // Returns:
        //     Title.
        string Title { get; }

        //
        // Summary:
        //     Gets title of left button
        //
        // Returns:
        //     Title of left button.
        string LeftButtonCaption { get; }
        //
        // Summary:
        //     Gets title of right button
        //
        // Returns:
        //     Title of right button.
        string RightButtonCaption { get; }
        //
        // Summary:
        //     Gets the body of message window
        //
        // Returns:
        //     Body of message window.
        string Body { get; }

    }
}
