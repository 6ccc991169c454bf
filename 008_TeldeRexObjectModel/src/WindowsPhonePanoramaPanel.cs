/*
 * Defines a panorama panel element with a numeric Value, a non-browsable integer BackColor and a
 * serializable OpacityColor BackOpColor. Value and BackOpColor store and notify only when the new
 * value differs, while BackColor just writes its field. The constructor adds nothing beyond the
 * base.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TeldeRex.ObjectModel.Attributes;
using System.ComponentModel;
using TeldeRex.ObjectModel.Helpers;

namespace TeldeRex.ObjectModel
{
    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet | ProjectFilterType.Metro)]
    [DataContract]
    [EditorType(EditorType.Simple)]
    public class WindowsPhonePanoramaPanel : UIControl
    {
        #region Fields

        double mValue;
        OpacityColor bckpColor;

        int backColor;

        #endregion

        #region Properties

        [DataMember(Name = "winphv", EmitDefaultValue = false)]
        [Browsable(true, Order = 5)]
        public double Value
        {
            get
            {
                return mValue;
            }
            set
            {
                // NaN never equals itself, so assigning NaN while Value is already NaN still
                // passes this check. It raises a fresh notification every time.
                if (mValue != value)
                {
                    var oldVal = mValue;
                    mValue = value;
                    OnPropertyChanged("Value", value, oldVal);
                }
            }
        }


        [Browsable(false, Order = 8)]
        public virtual int BackColor
        {
            get
            {
                return backColor;
            }
            // Has no change check, no notification and no DataMember, so this value is neither
            // announced nor serialized, unlike BackOpColor, which is a DataMember.
            set
            {
                backColor = value;
            }
        }

        [Browsable(true, Order = 16)]
        [DataMember(Name = "bckpclr", EmitDefaultValue = false)]
        public OpacityColor BackOpColor
        {
            get
            {
                return bckpColor;
            }
            set
            {
                if (bckpColor != value)
                {
                    var oldVal = bckpColor;
                    bckpColor = value;
                    OnPropertyChanged("BackOpColor", value, oldVal);
                }
            }
        }
        #endregion
        public WindowsPhonePanoramaPanel()
            : base()
        {
        }

      


    }
}
