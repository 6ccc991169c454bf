/*
 * Code-behind for the general property view; the constructor only loads the markup defined in its
 * XAML file.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.View
{
    public partial class GeneralPropertyView : UserControl
    {
        public GeneralPropertyView()
        {
            InitializeComponent();
        }
    }
}
