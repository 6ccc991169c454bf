/*
 * Defines a tablet recent-items element with two switches, Form and Button. Both are on by default
 * and written directly in the constructor, so no notification fires. Each setter stores and
 * notifies only on a real change. The constructor also sets the inherited MultiLine flag.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [DataContract]
    [PropertyTemplate]
    public class IPadRecentMenu : BaseElement
    {

        bool mButton;
        bool mForm;


        public IPadRecentMenu() : base()
        {

            mButton = true;
            mForm = true;

            MultiLine = true;

        }


        /// <summary>
        /// With EmitDefaultValue false, only a true value is written under Form; false, the bool
        /// default, is left out.
        /// </summary>
        [Browsable(true, Order = 4)]
        [DataMember(Name = "Form", EmitDefaultValue = false)]
        public bool Form
        {
            get
            {
                return mForm;
            }
            set
            {
                if (mForm != value)
                {
                    var oldVal = mForm;
                    mForm = value;
                    OnPropertyChanged("Form", value, oldVal);
                }
            }
        }

        [DataMember(Name = "Button", EmitDefaultValue = false)]
        [Browsable(true, Order = 5)]
        public bool Button
        {
            get
            {
                return mButton;
            }
            set
            {
                if (mButton != value)
                {
                    var oldVal = mButton;
                    mButton = value;
                    OnPropertyChanged("Button", value, oldVal);
                }
            }
        }

    }
}
