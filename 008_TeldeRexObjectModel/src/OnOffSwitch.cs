/*
 * Switch control for desktop and web projects with a boolean State shown as a browsable property,
 * raising a change with new and old values.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Desktop|ProjectFilterType.Web)]
    public class OnOffSwitch : Base.BaseElement
    {
        private bool state;

        /// <summary>
        /// EmitDefaultValue true writes State even when it is false.
        /// </summary>
        [DataMember(EmitDefaultValue = true, Name = "nfst")]
        [Browsable(true, Order = 5)]
        public bool State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    var oldvalue = state;
                    state = value;
                    OnPropertyChanged("State", value, oldvalue);
                }
            }
        }
    }
}
