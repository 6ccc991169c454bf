using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Common;
using TeldeRex.UIObjects.Controller;
using TeldeRex.UIObjects.Common;
using ImageTools.IO.Bmp;
using TeldeRex.UIObjects;
using TeldeRex.Service;

namespace TeldeRex.View.Controls
{
    /// <summary>
    /// DatePicker 控件视图
    /// </summary>
    [AdornerType(ProjectEnums.AdornerType.DatePicker)]
    public class DatePickerView : UIControlTextView
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DatePickerView()
        {
            // Setting DefaultStyleKey to this type makes Silverlight look up this class's own
            // template in the theme, not the base view's look; without it the control renders with
            // the inherited UIControlTextView style.
            this.DefaultStyleKey = typeof(DatePickerView);
        }

    }
}
