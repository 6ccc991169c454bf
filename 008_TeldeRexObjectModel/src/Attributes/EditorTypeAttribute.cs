/*
 * Class-level attribute that tags a type with an EditorType; the parameterless constructor leaves
 * it at the enum's default.
 */
using System;

namespace TeldeRex.ObjectModel.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EditorTypeAttribute : Attribute
    {
        public EditorType EditorType { get; set; }

        public EditorTypeAttribute()
        {
        }

        public EditorTypeAttribute(EditorType type)
        {
            this.EditorType = type;
        }
    }
}
