/*
 * Defines the handler signature for color-selection events, which pass a ColorSelectEventArgs.
 */
namespace TeldeRex.Controls.ColorPickerControl.Common
{
    /// <summary>
    /// Handlers receive the raising object as sender.
    /// </summary>
    public delegate void SelectedColor(object sender, ColorSelectEventArgs e);

}
