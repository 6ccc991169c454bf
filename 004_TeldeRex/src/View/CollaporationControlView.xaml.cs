/*
 * Code-behind for the CollaporationControlView user control; its constructor only loads the layout
 * defined in XAML, and it holds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Core;
using TeldeRex.Models;
using TeldeRex.Common;
using TeldeRex.Commands;

namespace TeldeRex.View
{
    public partial class CollaporationControlView : UserControl
    {
        #region Ctor

        public CollaporationControlView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
