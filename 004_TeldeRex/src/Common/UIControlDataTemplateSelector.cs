using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.Extensions;
using TeldeRex.ViewModel.Properties;
using TeldeRex.Helpers.DataTemplateSelector;

namespace TeldeRex.Common
{
    public class UIControlDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Select the right DataTemplate for the specified object
        /// </summary>
        /// <param name="item">object to select template for</param>
        /// <param name="container">container for template selection</param>
        /// <returns>DataTemplate for item</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only view models that have a Control get a named property template; everything else
            // falls back to the base selector.
            UIBaseViewModel viewModel = item as UIBaseViewModel;
            if (viewModel != null && viewModel.Control != null)
            {
                string name = viewModel.Control.GetPropertyTemplateName();
                // The container is passed as null when it is not a FrameworkElement.
                return FindTemplate(name, container as FrameworkElement);
            }
            return base.SelectTemplate(item, container);
        }
    }
}
