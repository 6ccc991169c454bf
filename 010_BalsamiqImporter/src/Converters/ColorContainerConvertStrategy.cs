/*
 * Adds border color and background color setters for controls whose type derives from
 * ColorContainer.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    public abstract class ColorContainerConvertStrategy<TControl> : ContainerConvertStrategy<TControl>
        where TControl : ColorContainer, new()
    {
        #region Methods

        /// <summary>
        /// The "borderColor" property goes into Color, not into a separate border member.
        /// </summary>
        protected virtual void SetBorderColor(TControl control)
        {
            int borderColor;
            if (ControlInfo.TryGetColorProperty("borderColor", out borderColor))
            {
                control.Color = borderColor;
            }
        }

        /// <summary>
        /// The background is stored as an OpacityColor. For example, a color with "backgroundAlpha"
        /// 0.5 gives Opacity 0.5, and with no alpha property the opacity is 1. A missing "color"
        /// leaves BackColor unchanged.
        /// </summary>
        protected virtual void SetBackColor(TControl control)
        {
            int backColor;
            if (ControlInfo.TryGetColorProperty("color", out backColor))
            {
                float opacity;
                var color = ControlInfo.TryGetProperty("backgroundAlpha", out opacity)
                                ? new OpacityColor { Color = backColor, Opacity = opacity }
                                : new OpacityColor { Color = backColor, Opacity = 1 };

                control.BackColor = color;
            }
        }

        #endregion
    }
}
