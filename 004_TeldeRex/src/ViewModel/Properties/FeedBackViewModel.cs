/*
 * Binds UIBaseViewModel to a FeedBack element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class FeedBackViewModel : UIBaseViewModel
	{
        public FeedBackViewModel(FeedBack feedBack)
            : base(feedBack)
        {
        }
	}
}
