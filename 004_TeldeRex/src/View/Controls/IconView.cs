/*
 * UIBaseView with the Menu adorner type that leaves all visuals to the style keyed by IconView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class IconView : UIBaseView
    {
        public IconView()
        {
            this.DefaultStyleKey = typeof(IconView);
        }
    }
}
