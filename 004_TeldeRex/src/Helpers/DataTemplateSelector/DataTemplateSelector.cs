using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Windows;

namespace TeldeRex.Helpers.DataTemplateSelector
{
    /// <summary>
    /// class which allows to define the DataTemplate to apply based on
    /// the object type to display
    /// </summary>
    public class DataTemplateSelector
    {
        /// <summary>
        /// method to return the Datatemplate to be applied on the object which will be displayed
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The base returns null for every item, so derived selectors must override this to
            // pick a template from the item's type.
            return null;
        }

        /// <summary>
        /// Finds the DataTemplate kept under the key in the resources of the element, of its
        /// parents or of the application; null when there is none.
        /// </summary>
        protected DataTemplate FindTemplate(string key, FrameworkElement element)
        {
            for (var current = element; current != null; current = current.Parent as FrameworkElement)
            {
                if (current.Resources.Contains(key))
                {
                    return current.Resources[key] as DataTemplate;
                }
            }
            return Application.Current != null && Application.Current.Resources.Contains(key) ? Application.Current.Resources[key] as DataTemplate : null;
        }

    }
}
