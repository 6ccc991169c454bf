/*
 * Declares a list box element with three properties of its own: an image-item collection
 * serialized as "lsttmimg", an OpacityColor back colour serialized as "bckclr", and an
 * unserialized StorageSizeChanged flag. Each setter raises OnPropertyChanged, the two serialized
 * ones with new and previous values.
 */
using TeldeRex.ObjectModel.Base;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel.Metro
{
    [DataContract]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Mobile | ProjectFilterType.Metro)]
    [PropertyTemplate()]
    public class MetroListBox : BaseElement
    {
        #region fields

        private ObservableCollection<ImageItem> _ListItemImg;
        private bool _StorageSizeChanged;
        private OpacityColor _BackColor;
        #endregion fields

        #region properties

        [Browsable(true, Order=8)]
        [DataMember(EmitDefaultValue = false, Name = "lsttmimg")]
        public ObservableCollection<ImageItem> ListItemImg
        {
            get { return _ListItemImg; }
            set
            {
                // Compared by reference, so changes inside the collection never pass through this
                // setter.
                if (_ListItemImg != value)
                {
                    ObservableCollection<ImageItem> previous = _ListItemImg;

                    _ListItemImg = value;

                    OnPropertyChanged("ListItemImg", value, previous);
                }
            }
        }
        public bool StorageSizeChanged
        {
            get
            {
                return _StorageSizeChanged;
            }
            // There is no equality check, so every assignment, even of the same value, raises a
            // notification, and no old or new value is passed.
            set
            {
                _StorageSizeChanged = value;
                OnPropertyChanged("StorageSizeChanged");
            }
        }
        /// <summary>
        /// Virtual, so a subclass may override it; EmitDefaultValue false omits a colour left at
        /// its default.
        /// </summary>
        [Browsable(true, Order = 6)]
        [DataMember(EmitDefaultValue = false, Name = "bckclr")]
        public virtual OpacityColor BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    OpacityColor previous = _BackColor;

                    _BackColor = value;

                    OnPropertyChanged("BackColor", value, previous);
                }
            }
        }
        #endregion properties

        #region constructors

        public MetroListBox()
        {
        }
        #endregion constructors
    }
}
