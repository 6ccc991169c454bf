using System.Windows.Controls;
using TeldeRex.Commands;
using TeldeRex.Models;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Core;
using TeldeRex.PropertyEditors;
using TeldeRex.RibbonStates;
using TeldeRex.CommonControls;

namespace TeldeRex.View
{
    public partial class AlignmentPropertyView : UserControl
    {
        #region Ctor

        public AlignmentPropertyView()
        {
            // Loads the XAML for this view; the markup declares no child elements.
            InitializeComponent();
        }

        #endregion
    }
}
