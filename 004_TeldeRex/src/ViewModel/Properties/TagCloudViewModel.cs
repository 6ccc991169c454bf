/*
 * Property view model for a tag cloud, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class TagCloudViewModel : UIBaseViewModel
    {
        public TagCloudViewModel(TagCloud tagCloud)
            : base(tagCloud)
        {
        }
    }
}
