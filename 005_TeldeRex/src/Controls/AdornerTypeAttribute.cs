/*
 * Attribute for classes that records an AdornerType, set through the constructor or the property.
 * The parameterless constructor leaves the enum's default value.
 */
namespace TeldeRex.Controls
{
    using System;
    using TeldeRex.ObjectModel.ProjectEnums;

    [AttributeUsage(AttributeTargets.Class)]
    public class AdornerTypeAttribute : System.Attribute
    {
        private AdornerType _type;

        public AdornerType AdornerType
        {
            get { return _type; }
            set { _type = value; }
        }

        public AdornerTypeAttribute()
            : base()
        {
        }

        public AdornerTypeAttribute(AdornerType type)
            : base()
        {
            _type = type;
        }
    }
}
