/*
 * Holds an image's path and name as two public string fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace TeldeRex.Common.Models
{
	public class ImageDataModel
	{
		public string ImagePath;
		public string ImageName;
	}
}
