using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Phone search bar with NavigatorConstrained handles; its text is edited in place.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.NavigatorConstrained)]
    public class MobileSearchView : UIBaseTextView
    {
        public MobileSearchView()
            : base()
        {
            DefaultStyleKey = typeof(MobileSearchView);
        }
    }
}
