/*
 * Event data carrying the BaseElement being added; only the constructor can set the element.
 */
using System;

namespace TeldeRex.ObjectModel.ProjectEventArgs
{
    public class AddItemArgs : EventArgs
    {
        public TeldeRex.ObjectModel.Base.BaseElement Control
        { get; private set; }

        public AddItemArgs(TeldeRex.ObjectModel.Base.BaseElement control)
        {
            this.Control = control;
        }
    }
}
