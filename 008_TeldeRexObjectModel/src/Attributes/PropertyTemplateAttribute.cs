/*
 * Class-level attribute that names a property template: "DefaultTemplate" without an argument,
 * otherwise the given name as passed, even null.
 */
using System;

namespace TeldeRex.ObjectModel.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PropertyTemplateAttribute : Attribute
    {
        public string PropertyTemplateName { get; set; }

        public PropertyTemplateAttribute()
        {
            PropertyTemplateName = "DefaultTemplate";
        }

        public PropertyTemplateAttribute(string name)
        {
            PropertyTemplateName = "DefaultTemplate";
            PropertyTemplateName = name;
        }
    }
}
