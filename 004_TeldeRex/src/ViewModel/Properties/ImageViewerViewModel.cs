using System.ComponentModel;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Logger;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="ImageViewer"/>
	/// </summary>
	public class ImageViewerViewModel : UIBaseViewModel
	{
		ImageViewer control;

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageViewerViewModel"/> class.
		/// </summary>
		/// <param name="imageViewer"></param>
		public ImageViewerViewModel(
			ImageViewer imageViewer)
			: base(imageViewer)
		{
            LogUtils.LogInfo();
			control = imageViewer;
		}

	    #endregion

	    #region Overridden Methods 

		/// <summary>
		/// Handles the control propertyChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
		protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ImageType")
			{
				// A new image type resets width to NaN so the viewer sizes from the image.
				control.Width = double.NaN;
			}
			if (e.PropertyName == "ResourceKey")
			{
				// A new resource resets height so it is measured again.
				control.Height = double.NaN;
			}
		}
	    #endregion
	}
}
