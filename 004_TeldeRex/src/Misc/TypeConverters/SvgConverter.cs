using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace TeldeRex.Misc.TypeConverters
{
    /// <summary>
    /// Turns an icon source into the element an IconPresenter shows: an icon kept in the
    /// application's resources under that name, else the image at that relative path.
    /// </summary>
    public static class SvgConverter
    {
        public static object Convert(string source)
        {
            // No source shows no icon.
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            if (Application.Current != null && Application.Current.Resources.Contains(source))
            {
                var template = Application.Current.Resources[source] as DataTemplate;
                return template != null ? template.LoadContent() : Application.Current.Resources[source];
            }

            return new Image { Source = new BitmapImage(new Uri(source, UriKind.Relative)) };
        }
    }
}
