/*
 * Switches the control between its Normal, MouseOver and MouseDown visual states as the pointer
 * enters, leaves, presses and releases the left button, with animated transitions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace TeldeRex.LocalControls
{
    public partial class ToolElement : UserControl
    {
        public ToolElement()
        {
            InitializeComponent();
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            VisualStateManager.GoToState(this, "MouseOver", true);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            VisualStateManager.GoToState(this, "Normal", true);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            VisualStateManager.GoToState(this, "MouseDown", true);
        }

        /// <summary>
        /// Releasing the button returns to Normal rather than MouseOver, even though the pointer is
        /// still over the control.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            VisualStateManager.GoToState(this, "Normal", true);
        }
    }
}
