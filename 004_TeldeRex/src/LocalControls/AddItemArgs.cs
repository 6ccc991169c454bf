/*
 * Event arguments carrying the element being added; it is set once in the constructor and
 * read-only afterwards.
 */
using System;
using TeldeRex.ObjectModel;

namespace TeldeRex.LocalControls
{
    public class AddItemArgs : EventArgs
    {
        public BaseElement Control { get; private set; }

        public AddItemArgs(BaseElement control)
        {
            this.Control = control;
        }
    }
}
