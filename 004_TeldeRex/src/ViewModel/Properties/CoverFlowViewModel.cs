/*
 * Property view model for a CoverFlow element, which it also keeps in the public field
 * coverFlowImages.
 */
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
	public class CoverFlowViewModel : UIBaseViewModel
	{
		public CoverFlow coverFlowImages;

		public CoverFlowViewModel(CoverFlow coverFlowImages) : base(coverFlowImages)
		{
            this.coverFlowImages = coverFlowImages;
		}
	}
}
