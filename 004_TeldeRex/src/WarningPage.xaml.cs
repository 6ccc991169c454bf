/*
 * A user control whose constructor only loads its markup.
 */
using System.Windows.Controls;

namespace TeldeRex
{
    public partial class WarningPage : UserControl
    {
        public WarningPage(string domain)
        {
            InitializeComponent();
        }
    }
}
