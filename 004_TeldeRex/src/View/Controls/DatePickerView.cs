/*
 * Declares a text-bearing control view tagged with the DatePicker adorner type, adding nothing
 * beyond its own default style lookup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ImageTools.IO.Bmp;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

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
            // Keys the default style to this type so the theme's template for this view is
            // applied.
            this.DefaultStyleKey = typeof(DatePickerView);
        }

    }
}
