/*
 * A plain UIBaseView subclass with no attribute, members or DefaultStyleKey of its own.
 */
using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
namespace TeldeRex.View.Controls
{
    public class ContainerView : UIBaseView
    {
        public ContainerView()
            : base()
        {
        }
    }
}
