/*
 * Code-behind for a user control whose whole content comes from its markup.
 */
namespace TeldeRex.LocalControls
{
    using System.Windows.Controls;

    public partial class LinkView : UserControl
    {
        public LinkView()
        {
            InitializeComponent();
        }
    }
}
