/*
 * Derives from UIControlTextView with the Image adorner type, and lets the default style keyed by
 * LabelView define its look.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class LabelView : UIControlTextView
    {
        public LabelView()
        {
            this.DefaultStyleKey = typeof(LabelView);
        }
    }
}
