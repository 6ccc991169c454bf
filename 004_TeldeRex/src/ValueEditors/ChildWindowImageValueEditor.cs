/*
 * Opens a selector child window when the button is clicked, handing it the image held by the
 * ImageViewModel bound as DataContext.
 */
namespace TeldeRex.ValueEditors
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using ObjectModel;
    using ViewModel.Properties;

    public class ChildWindowImageValueEditor : ButtonValueEditor
    {
        public ChildWindowImageValueEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter) : base(label, property, iconPath, converter, converterParameter)
        {
          
        }

        protected override void ButtonClick(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if DataContext is not an ImageViewModel.
            var childWindow = new SelectorChildWindow(((ImageViewModel)DataContext).image);
            childWindow.Show();
        }
    }
}
