/*
 * Code-behind for the alignment property view; its constructor only loads the layout defined in
 * XAML.
 */
using System.Windows.Controls;
using TeldeRex.Models;
using TeldeRex.ObjectModel;

namespace TeldeRex.View
{
    public partial class AlignmentPropertyView : UserControl
    {
        #region Ctor

        public AlignmentPropertyView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
