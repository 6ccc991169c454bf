namespace TeldeRex.Controls.ColorPickerControl.Common
{
    using System;
    using System.Windows.Media;

    /// <summary>
    /// The colour of a colour selection.
    /// </summary>
    public class ColorSelectEventArgs : EventArgs
    {
        public ColorSelectEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }
}
