/*
 * A UIBaseTextView tagged with the Line adorner type; its appearance is left to the default style
 * keyed by its type.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class HorizontalCurlyBraceView : UIBaseTextView
    {
        public HorizontalCurlyBraceView()
        {
            this.DefaultStyleKey = typeof(HorizontalCurlyBraceView);
        }
    }
}
