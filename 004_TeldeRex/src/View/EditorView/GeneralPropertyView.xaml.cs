/*
 * Code-behind for a user control that holds no logic of its own; the constructor only loads the
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using TeldeRex.ViewModel.Editor;
using Microsoft.Practices.Prism.Events;
using Common.Communication;
using Common.Communication.MessegeEvent;

namespace TeldeRex.View.EditorView
{
    public partial class GeneralPropertyView : UserControl
    {
        public GeneralPropertyView()
        {
            InitializeComponent();
        }
    }
}
