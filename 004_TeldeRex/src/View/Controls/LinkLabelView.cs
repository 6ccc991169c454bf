/*
 * UIControlTextView with the Menu adorner type; its constructor's DefaultStyleKey picks the
 * LinkLabelView style for its visuals.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class LinkLabelView : UIControlTextView
    {
        public LinkLabelView()
        {
            this.DefaultStyleKey = typeof(LinkLabelView);
        }
    }
}
