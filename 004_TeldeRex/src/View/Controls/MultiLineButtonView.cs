/*
 * UIBaseTextView marked with the Image adorner type; its look comes from the style that
 * DefaultStyleKey selects by its own type.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class MultiLineButtonView : UIBaseTextView
    {
        public MultiLineButtonView()
        {
            this.DefaultStyleKey = typeof(MultiLineButtonView);
        }
    }
}
