/*
 * Declares serializable element types for icon-style shapes and annotations, each tagged for
 * property templates and for all project filter types. Types with editable state keep it in a
 * private field behind a property whose setter compares first, and only on a change stores the
 * value and calls OnPropertyChanged with the property name, the new value and the old value, so
 * assigning the current value raises nothing. The curly braces and the sticky note turn on
 * MultiLine in their constructors, while RedX adds nothing to BaseElement.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class GeometricShape : IconBaseElement
    {
        private Shapes shape;
        /// <summary>
        /// Serialized under the short key "shp"; because EmitDefaultValue is false, a shape equal
        /// to the enum's default is left out of the output.
        /// </summary>
        [DataMember(Name = "shp", EmitDefaultValue = false), Browsable(true, Order = 4)]
        public Shapes Shape
        {
            get { return shape; }
            set
            {
                if (shape != value)
                {
                    // The old value is captured before the field is overwritten so the
                    // notification can report both values.
                    Shapes oldValue = shape;
                    shape = value;
                    OnPropertyChanged(nameof(Shape), value, oldValue);
                }
            }
        }
        public GeometricShape()
        {

        }
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class HorizontalCurlyBrace : UIControl
    {
        public HorizontalCurlyBrace()
        {
            // Every new brace starts with MultiLine on, whatever value the base type would
            // otherwise give it.
            MultiLine = true;
        }

        #region

        private Sides side;
        [DataMember(Name = "sd", EmitDefaultValue = false), Browsable(true, Order = 4)]
        public Sides Side
        {
            get
            {
                return side;
            }
            set
            {
                if (side != value)
                {
                    Sides oldValue = side;
                    side = value;
                    OnPropertyChanged(nameof(Side), value, oldValue);
                }
            }
        }



        #endregion
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class RedX : BaseElement
    {

    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class ScratchOut : ColorControl
    {
        private Int32 backColor;
        /// <summary>
        /// Unlike the other properties here it has no DataMember attribute, so the DataContract
        /// serializer skips it, and its setter stores the value without any change notification.
        /// </summary>
        [Browsable(false)]
        public virtual Int32 BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class StickyNote : UIControl
    {
        public StickyNote()
        {
            MultiLine = true;
        }
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class VerticalCurlyBrace : UIControl
    {
        public VerticalCurlyBrace()
        {
            MultiLine = true;
        }

        #region

        private Sides side;
        /// <summary>
        /// Same key "sd", the same Order and the same compare, store and notify setter as
        /// HorizontalCurlyBrace.Side.
        /// </summary>
        [DataMember(Name = "sd", EmitDefaultValue = false), Browsable(true, Order = 4)]
        public Sides Side
        {
            get
            {
                return side;
            }
            set
            {
                if (side != value)
                {
                    Sides oldValue = side;
                    side = value;
                    OnPropertyChanged(nameof(Side), value, oldValue);
                }
            }
        }



        #endregion
    }
}
