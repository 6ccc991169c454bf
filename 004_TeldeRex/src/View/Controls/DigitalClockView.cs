/*
 * Declares a plain base view tagged with the DigitalClock adorner type; its only addition is
 * selecting its own default style.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// DigitalClock 控件视图
    /// </summary>
    [AdornerType(ProjectEnums.AdornerType.DigitalClock)]
    public class DigitalClockView : UIBaseView
    {
        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public DigitalClockView()
        {
            // Points template lookup at this type's style rather than at whatever key the base
            // view would use.
            this.DefaultStyleKey = typeof(DigitalClockView);
        }
        #endregion
    }
}
