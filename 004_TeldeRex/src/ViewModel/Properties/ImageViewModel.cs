/*
 * Property view model for an Image that also exposes the element through the public field image.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class ImageViewModel : UIBaseViewModel
	{
        public Image image;

        public ImageViewModel(Image image) : base(image)
		{
			this.image = image;
        }
	}
}
