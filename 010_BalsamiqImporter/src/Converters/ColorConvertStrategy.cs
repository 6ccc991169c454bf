/*
 * Adds color setters for ColorControl types. Both setters read the same "color" and
 * "backgroundAlpha" properties and differ only in which member of the control receives the value.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    public abstract class ColorConvertStrategy<TControl> : BaseConvertStrategy<TControl>
        where TControl : ColorControl, new()
    {
        #region Methods

        protected virtual void SetColor(TControl control)
        {
            int color;
            // Color is written only when the lookup succeeds; otherwise the control keeps whatever
            // value it had before.
            if (ControlInfo.TryGetColorProperty("color", "backgroundAlpha", out color))
            {
                control.Color = color;
            }
        }

        protected virtual void SetBackColor(TControl control)
        {
            int backColor;
            if (ControlInfo.TryGetColorProperty("color", "backgroundAlpha", out backColor))
            {
                control.BackColor = backColor;
            }
        }

        #endregion
    }
}
