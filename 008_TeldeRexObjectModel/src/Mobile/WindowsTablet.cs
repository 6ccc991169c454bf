/*
 * A Windows tablet and Metro element that stores an integer text color, a background OpacityColor
 * and an orientation, each serialized under a short name. Orientation starts as Undirect. Each
 * setter compares the new value with the current one and raises a change event carrying both
 * values only on a real change. The orientation setter also resets Width and Height to NaN before
 * storing the value.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel.Mobile
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Metro)]
    public class WindowsTablet : BaseElement
    {
        private TabOrientation _Orientation;
        private OpacityColor _BackColor;
        private int _Color;

        public WindowsTablet()
            : base()
        {
            // The default is written to the field, so construction raises no change event.
            this._Orientation = TabOrientation.Undirect;
        }

        /// <summary>
        /// Because EmitDefaultValue is false, a Color of 0 is left out of the serialized data.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "clr")]
        [Browsable(true, Order = 5)]
        public int Color
        {
            get { return _Color; }
            set
            {
                if (_Color != value)
                {
                    int oldValue = _Color;
                    _Color = value;
                    OnPropertyChanged("Color", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "bckclr")]
        [Browsable(true, Order = 6)]
        public virtual OpacityColor BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    OpacityColor oldValue = _BackColor;
                    _BackColor = value;
                    OnPropertyChanged("BackColor", value, oldValue);
                }
            }
        }

        /// <summary>
        /// Orientation shares browser Order 5 with Color.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "or")]
        [Browsable(true, Order = 5)]
        public TabOrientation Orientation
        {
            get { return _Orientation; }
            set
            {
                if (_Orientation != value)
                {
                    // The sizes are cleared before the field changes and before listeners are
                    // notified.
                    Width = Double.NaN;
                    Height = Double.NaN;

                    TabOrientation oldValue = _Orientation;
                    _Orientation = value;

                    OnPropertyChanged("Orientation", _Orientation, oldValue);
                }
            }
        }
    }
}
