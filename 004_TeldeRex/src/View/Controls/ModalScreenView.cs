/*
 * A UIBaseView with the Image adorner type that relies wholly on the default style keyed by
 * ModalScreenView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class ModalScreenView : UIBaseView
    {
        public ModalScreenView()
        {
            this.DefaultStyleKey = typeof(ModalScreenView);
        }
    }
}
