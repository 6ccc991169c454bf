/*
 * Holds the settings a project is created with and maps a project kind onto a toolbox filter.
 * BaseProjectSettings keeps the control style, desktop style and filter flag. Subclasses fix the
 * project kind, as DesktopProjectSettings does while adding window and ribbon flags.
 * ProjectFilterConverter turns a ProjectType into the matching ProjectFilterType, with Default
 * meaning All. ControlType resolves a runtime type from its name.
 */
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    using System;

    public class ControlType
    {
        public static Type GetTypeOfControl(string typeName)
        {
            // Type.GetType returns null for a name it cannot resolve, and names outside the
            // calling assembly or the core library need an assembly-qualified form.
            return Type.GetType(typeName);
        }
    }

    public static class ProjectFilterConverter
    {
        /// <summary>
        /// The settings argument is not read, so only the project type decides the result.
        /// </summary>
        public static ProjectFilterType ToFilter(ProjectType type, BaseProjectSettings settings)
        {
            switch (type)
            {
                case ProjectType.Default:
                    return ProjectFilterType.All;
                case ProjectType.Desktop:
                    return ProjectFilterType.Desktop;
                case ProjectType.Web:
                    return ProjectFilterType.Web;
                case ProjectType.Mobile:
                    return ProjectFilterType.Mobile;
                case ProjectType.Tablet:
                    return ProjectFilterType.Tablet;
                default:
                    // Any value outside the five listed kinds, such as an integer cast to
                    // ProjectType, throws.
                    throw new ArgumentOutOfRangeException("type");

            }
        }
    }

    /// <summary>
    /// The settings a project is created with: its kind, the style of its controls and whether
    /// the toolbox is filtered by the kind.
    /// </summary>
    public interface IProjectSettings
    {
        ProjectType ProjectType { get; }

        ControlStyleType Style { get; set; }

        DesktopStyleType Desktop { get; set; }

        bool FilterControls { get; set; }
    }

    public abstract class BaseProjectSettings : IProjectSettings
    {
        private ControlStyleType style;
        private DesktopStyleType desktop;
        private bool filterControls;

        protected BaseProjectSettings()
        {
            // Filtering the toolbox by project kind stays on unless a caller turns it off.
            filterControls = true;
        }

        public abstract ProjectType ProjectType { get; }

        public ControlStyleType Style
        {
            get { return style; }
            set { style = value;}
        }

        public DesktopStyleType Desktop
        {
            get { return desktop; }
            set { desktop = value;}
        }

        public bool FilterControls
        {
            get { return filterControls; }
            set { filterControls = value; }
        }
    }


    public  class  DesktopProjectSettings : BaseProjectSettings
    {
        private bool includeWindow;
        private bool hasRibbon;

        public override ProjectType ProjectType
        {
            get { return 
                ProjectType.Desktop; }
        }

        public bool IncludeWindow
        {
            get { return includeWindow; }
            set { includeWindow = value; }
        }

        public bool HasRibbon
        {
            get { return hasRibbon; }
            set { hasRibbon = value; }
        }
    }
}
