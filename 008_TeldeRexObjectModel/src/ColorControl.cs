/*
 * Adds a foreground and a background colour, each stored as an Int32, to BaseElement. They start
 * from Colors.Black and Colors.White, and each setter raises its name with new and old values only
 * when the value actually changes. Both are virtual data members under short names and are marked
 * Browsable with orders 7 and 8.
 */
using System;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public abstract class ColorControl : Base.BaseElement
    {
        protected ColorControl()
        {
            // The serializer does not run this constructor, so a colour left out of the data reads
            // back as 0 rather than these defaults.
            _color = Colors.Black;
            _backColor = Colors.White;
        }

        [Browsable(true, Order = 7)]
        [DataMember(EmitDefaultValue = false, Name = "c")]
        public virtual Int32 Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    var oldValue = _color;
                    _color = value;
                    this.OnPropertyChanged("Color", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "bc")]
        [Browsable(true, Order = 8)]
        public virtual Int32 BackColor
        {
            get { return _backColor; }
            set
            {
                if (_backColor != value)
                {
                    var oldValue = _backColor;
                    _backColor = value;
                    this.OnPropertyChanged("BackColor", value, oldValue);
                }
            }
        }

        private Int32 _color;
        private Int32 _backColor;
    }
}
