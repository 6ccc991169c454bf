/*
 * Binds the icon base view model to a GeometricShape element and adds nothing further.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class GeometricShapeViewModel : UIIconBaseViewModel
	{

        public GeometricShapeViewModel(GeometricShape geometricShape) : base(geometricShape)
        {
        }
    }
}
