/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common;

namespace TeldeRex.View.EditorView
{
    public partial class LinksView : UserControl
    {
        public LinksView()
        {
            InitializeComponent();
        }
    }
}
