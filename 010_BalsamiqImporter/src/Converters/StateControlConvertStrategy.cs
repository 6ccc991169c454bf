/*
 * Adds the state setter for StateControl types, turning the mockup "state" word into a
 * ControlStates value.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    public abstract class StateControlConvertStrategy<TControl> : UIControlConvertStrategy<TControl>
        where TControl : StateControl, new()
    {
        #region Methods

        protected virtual void SetState(TControl control)
        {
            var state = ControlInfo.GetProperty("state");
            if (state == null)
            {
                return;
            }

            // "focused" maps to Mouse and "selected" to Clicked. Words not listed here, or a
            // missing "state", leave State unchanged. Subclasses such as the combo box strategy
            // replace this mapping.
            switch (state)
            {
                case "focused":
                    control.State = ControlStates.Mouse;
                    break;
                case "up":
                    control.State = ControlStates.Up;
                    break;
                case "selected":
                    control.State = ControlStates.Clicked;
                    break;
                case "disabled":
                    control.State = ControlStates.Disabled;
                    break;
                case "disabledSelected":
                    control.State = ControlStates.DisabledClicked;
                    break;
            }
        }

        #endregion
    }
}
