/*
 * Base view model for controls that have a selectable state and a font style. It casts the control
 * to StateControl once and offers a state list that a subclass builds lazily through
 * CreateStatesCore. It also maps the control's FontStyle flags to three booleans. Change
 * notifications from the control are passed on under these derived property names so that bound
 * views refresh.
 */
using System.Collections.Generic;
using TeldeRex.ObjectModel;
using System.ComponentModel;
using System.Linq;
using TeldeRex.Common;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    public abstract class UIControlViewModel : UIBaseViewModel
    {
        #region fields

        private readonly StateControl itemControl;
        private IEnumerable<EnumValue<ControlStates>> _states;

        #endregion

        public UIControlViewModel(BaseElement control) : base(control)
        {
            // The cast throws InvalidCastException if control is not a StateControl, so every
            // subclass must pass one.
            itemControl = (StateControl)control;
        }

        public EnumValue<ControlStates> SelectedState
        {
            get
            {
                // Returns the first entry whose value equals the control's State exactly, or null
                // when no entry matches.
                return States.FirstOrDefault(s => s.Value == itemControl.State);
            }
            set
            {
                // Null and unchanged values are ignored.
                if (value != null && value.Value != itemControl.State)
                {
                    itemControl.State = value.Value;
                }
            }
        }
        public IEnumerable<EnumValue<ControlStates>> States
        {
            get 
            {
                // Built once per view model on first use and then reused.
                if (_states == null)
                {
                    _states = CreateStatesCore();
                }
                return _states;
            }
        }
        public bool IsBold
        {
            get
            {
                return ((itemControl.FontStyle & FontStyles.Bold) == FontStyles.Bold);
            }
            set
            {
                // Each setter changes only its own flag bit and leaves the other style bits as
                // they are. No notification is raised here; the booleans are refreshed when the
                // control reports a FontStyle change.
                itemControl.FontStyle = (value) ? itemControl.FontStyle | FontStyles.Bold : itemControl.FontStyle ^ FontStyles.Bold;
            }
        }
        public bool IsItalic
        {
            get
            {
                return ((itemControl.FontStyle & FontStyles.Italic) == FontStyles.Italic);
            }
            set
            {
                itemControl.FontStyle = (value) ? itemControl.FontStyle | FontStyles.Italic : itemControl.FontStyle ^ FontStyles.Italic;
            }
        }
        public bool IsUnderline
        {
            get
            {
                return ((itemControl.FontStyle & FontStyles.Underline) == FontStyles.Underline);
            }
            set
            {
                itemControl.FontStyle = (value) ? itemControl.FontStyle | FontStyles.Underline : itemControl.FontStyle ^ FontStyles.Underline;
            }
        }

        #region protected methods

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // One FontStyle change can affect all three booleans, so all three are announced.
            if (e.PropertyName == "FontStyle")
            {
                OnPropertyChanged("IsBold");
                OnPropertyChanged("IsItalic");
                OnPropertyChanged("IsUnderline");
            }
            if (e.PropertyName == "State")
            {
                OnPropertyChanged("SelectedState");
            }
        }

        /// <summary>
        /// Called at most once, from the States getter, which caches the result.
        /// </summary>
        protected abstract IEnumerable<EnumValue<ControlStates>> CreateStatesCore();

        #endregion
    }
}
