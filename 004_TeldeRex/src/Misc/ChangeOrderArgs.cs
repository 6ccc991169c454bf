/*
 * Event data that carries an old and a new integer position, set in the constructor and still
 * writable afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Misc
{
    public class ChangeOrderArgs:EventArgs
    {
        public int OldPosition { get; set; }
        public int NewPosition { get; set; }

        public ChangeOrderArgs(int oldPosition, int newPosition)
        {
            OldPosition = oldPosition;
            NewPosition = newPosition;
        }
    }
}
