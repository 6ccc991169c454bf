/*
 * Declares an Image-adorner UIBaseView with no logic of its own; the style keyed by
 * GeometricShapeView's type defines how it looks.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class GeometricShapeView : UIBaseView
    {
        public GeometricShapeView()
        {
            this.DefaultStyleKey = typeof(GeometricShapeView);
        }
    }
}
