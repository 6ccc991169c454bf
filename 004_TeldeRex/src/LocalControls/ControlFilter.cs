/*
 * Hides toolbox entries whose element types don't match the current project's filter. The filter
 * is computed from the project type and settings of the shared ProjectViewModel instance. Each
 * menu item's TypeName is resolved to a type in the BaseElement assembly under the
 * TeldeRex.ObjectModel namespace, and that type's ProjectTypeAttribute flags are compared with the
 * filter. A menu is collapsed when none of its items stay visible.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

using TeldeRex.Controls;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;
using System;

namespace TeldeRex.LocalControls
{
    public static class EnumExtension
    {
        /// <summary>
        /// Bit test that is true only when type is a T and every bit of value is also set in type.
        /// For example, 6 (0110) has 2 (0010) because 6 &amp; 2 == 2. Both sides are unboxed to
        /// int.
        /// </summary>
        public static bool Has<T>(this Enum type, T value)
        {
            return type is T && (((int)(object)type & (int)(object)value) == (int)(object)value);
        }
    }

    public static class ControlFilter
    {
        public static void FilterMenu(IList<FishMenu> menus)
        {
            ProjectFilterType filterType = ProjectFilterConverter.ToFilter(ProjectViewModel.Instance.Project.ProjectType, ProjectViewModel.Instance.Project.ProjectSettings);
            // With no filter, the visibility of items and menus is left untouched.
            if (filterType == ProjectFilterType.None)
                return;


            Assembly assembly = typeof(BaseElement).Assembly;
            foreach (var menu in menus)
            {
                foreach (ResourceItem i in menu.Items)
                {
                    i.Visibility = IsVisible(i.TypeName, assembly, filterType);
                }
                // A menu with no items, or with every item hidden, is collapsed.
                menu.Visibility = ((menu.Items.Cast<ResourceItem>().Any(i => i.Visibility)) ? Visibility.Visible : Visibility.Collapsed);
            }
        }


        public static bool IsVisible(string typeName)
        {
            
            ProjectFilterType filterType = ProjectFilterConverter.ToFilter(ProjectViewModel.Instance.Project.ProjectType, ProjectViewModel.Instance.Project.ProjectSettings);
            return IsVisible(typeName, typeof(BaseElement).Assembly, filterType);
        }

        public static bool IsVisible(System.Type type, ProjectFilterType projectType)
        {
            if (projectType == ProjectFilterType.None)
                return true;
            var attributes = type.GetCustomAttributes(typeof(ProjectTypeAttribute), true).Cast<ProjectTypeAttribute>();
            var attribute = attributes.FirstOrDefault();

            // A type without the attribute is hidden. Otherwise it shows when either flag set
            // contains the other.
            return (attribute != null) && (attribute.ProjectType.Has(projectType) || projectType.Has(attribute.ProjectType));
        }

        public static bool IsVisible(string typeName, Assembly assembly, ProjectFilterType projectType)
        {
            // An unknown type name resolves to null and the item is hidden.
            Type type = assembly.GetType("TeldeRex.ObjectModel." + typeName);


            return ((type != null) && IsVisible(type, projectType));
        }
    }
}
