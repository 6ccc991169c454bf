/*
 * Defines a popup that can be shown and closed, raises Closing and Closed events, and holds a
 * settable DialogResult.
 */
namespace Common.ICustomControls.ICustomPopup {
    using System;
    using System.Windows.Controls;
    public interface ICustomPopupBase {
        DialogResult DialogResult { get; set; }

        event EventHandler Closing;

        event EventHandler Closed;

        void Close();

        void Show();
    }
}
