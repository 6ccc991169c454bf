/*
 * A Base-adorned text view with no own members; it still inherits the HeaderContainer editing
 * tooltip from UIBaseTextView.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class ImageViewerView : UIBaseTextView
    {
        public ImageViewerView()
            : base()
        {
            // Makes the theme style keyed by this class its default template.
            DefaultStyleKey = typeof(ImageViewerView);
        }
    }
}
