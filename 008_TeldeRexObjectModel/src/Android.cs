/*
 * Declares an Android device element whose one setting, Orientation, is serialized under "or" and
 * resets Width and Height whenever it changes.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.ComponentModel;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;


namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate()]
    [ProjectType(ProjectFilterType.Android | ProjectFilterType.Mobile)]
    public class Android : BaseElement
    {
        #region fields

        private TabOrientation _Orientation;

        #endregion fields

        #region properties

        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "or")]
        public TabOrientation Orientation
        {
            get
            {
                return _Orientation;
            }
            set
            {
                // An equal value leaves the size alone. On a real change, Width and Height become
                // NaN before the new value is stored and announced, so listeners already see the
                // cleared size.
                if (_Orientation != value)
                {
                    Width = Double.NaN;
                    Height = Double.NaN;
                    TabOrientation previous = _Orientation;
                    _Orientation = value;
                    OnPropertyChanged("Orientation", _Orientation, previous);
                }
            }
        }
        #endregion properties

        #region constructors

        public Android()
        {
        }
        #endregion constructors
    }
}
