/*
 * Text view whose only code makes WPF apply the style keyed by TreeViewView.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class TreeViewView : UIBaseTextView 
    {
        public TreeViewView()
        {
            this.DefaultStyleKey = typeof(TreeViewView);
        }
    }
}
