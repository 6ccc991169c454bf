using System;

namespace TeldeRex.ObjectModel.Attributes
{
    /// <summary>
    /// Marks a property for the property panel. Only properties marked with a true flag are
    /// listed, sorted by Order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BrowsableAttribute : Attribute
    {
        public BrowsableAttribute(bool browsable)
        {
            this.Browsable = browsable;
        }

        public bool Browsable { get; private set; }

        public int Order { get; set; }
    }
}
