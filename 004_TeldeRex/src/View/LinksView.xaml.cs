/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace TeldeRex.View
{
    public partial class LinksView : UserControl
    {
        public LinksView()
        {
            
            InitializeComponent();
        }
    }
}
