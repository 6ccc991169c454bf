using System.Windows.Media;

namespace TeldeRex.Controls.ColorPickerControl.View
{
    /// <summary>
    /// Signature of an event handler for the ColorSelected event.
    /// </summary>
    public delegate void ColorSelectedHandler(Color c);

}
