using System;

namespace Common.Attribute
{
    /// <summary>
    /// Marks a property that is left out when properties are put in order
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotOrderdPropertyAttribute : System.Attribute
    {
    }
}
