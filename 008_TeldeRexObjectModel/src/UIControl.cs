/*
 * Concrete element that adds font style and font size to ColorControl. The defaults are Normal and
 * 13, and each setter raises its name with new and old values only when the value changes.
 */
using System;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class UIControl : ColorControl
    {
        public UIControl()
        {
            _fontStyle = FontStyles.Normal;
            _fontSize = 13;
        }

        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "fstl")]
        public FontStyles FontStyle
        {
            get { return _fontStyle; }
            set
            {
                if (_fontStyle != value)
                {
                    var oldValue = _fontStyle;
                    _fontStyle = value;
                    this.OnPropertyChanged("FontStyle", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "fsz")]
        [Browsable(true, Order = 6)]
        public Int32 FontSize
        {
            get { return _fontSize; }
            set
            {
                // There is no range check, so zero or a negative size is stored and raised like
                // any other value.
                if (_fontSize != value)
                {
                    var oldValue = _fontSize;
                    _fontSize = value;
                    this.OnPropertyChanged("FontSize", value, oldValue);
                }
            }
        }

        private FontStyles _fontStyle;
        private Int32 _fontSize;
    }
}
