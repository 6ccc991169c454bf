/*
 * Class-level attribute that records a ProjectFilterType, which can be set only through the
 * constructor because the setter is private.
 */
using System;

namespace TeldeRex.ObjectModel.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProjectTypeAttribute : Attribute
    {
        public ProjectTypeAttribute(ProjectFilterType type)
        {
            this.ProjectType = type;
        }

        public ProjectFilterType ProjectType { get; private set; }
    }
}
