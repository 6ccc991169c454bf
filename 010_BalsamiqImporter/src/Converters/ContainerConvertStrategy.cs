/*
 * Adds a vertical scrollbar setter for Container types.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    public abstract class ContainerConvertStrategy<TControl> : BaseConvertStrategy<TControl>
        where TControl : Container, new()
    {
        #region Methods

        protected virtual void SetScrollBars(TControl control)
        {
            bool verticalScrollbar;
            // HasVerticalScroll is written only when "verticalScrollbar" is present and reads as a
            // bool.
            if (ControlInfo.TryGetProperty("verticalScrollbar", out verticalScrollbar))
            {
                control.HasVerticalScroll = verticalScrollbar;
            }
        }

        #endregion
    }
}
