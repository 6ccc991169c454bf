/*
 * Control base that adds a serialized State, starting at Normal and raising a change notification
 * with old and new values only when it changes.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class StateControl : UIControl
    {
        private ControlStates state;

        /// <summary>
        /// With EmitDefaultValue false, a state equal to the enum's default value is not written
        /// out.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "s")]
        [Browsable(true, Order = 4)]
        public ControlStates State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    object oldValue = state;
                    state = value;
                    OnPropertyChanged("State", value, oldValue);
                }
            }
        }

        public StateControl()
        {
            state = ControlStates.Normal;
        }
    }
}
