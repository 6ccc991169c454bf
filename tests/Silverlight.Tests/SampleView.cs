/*
 * Code-behind of a XAML view whose OK click handler counts clicks in the public Clicks field.
 */
using System.Windows;
using System.Windows.Controls;

namespace Silverlight.Tests
{
    public partial class SampleView : UserControl
    {
        public int Clicks;

        public SampleView()
        {
            InitializeComponent();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            Clicks++;
        }
    }
}
