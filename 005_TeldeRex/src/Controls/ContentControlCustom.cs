/*
 * Defines selection event data with a drag flag and mouse event, and a custom-styled content
 * control.
 */
namespace TeldeRex.Controls
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class SelectionArgs : EventArgs
    {
        public bool IsDrag;
        public MouseEventArgs Mouse;

        public SelectionArgs()
        {
        }
    }

    public class GroupControl:ContentControl
    {
        public GroupControl()
        {
            // Default style lookup uses the theme style keyed by this type.
            this.DefaultStyleKey = typeof(GroupControl);    
        }
    }
}
