/*
 * Combines UIControlView's state handling with the same HeaderContainer editing tooltip that
 * UIBaseTextView adds for the text views.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class UIControlTextView : UIControlView
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The base call runs first, so the current State is applied before the tooltip lookup;
            // a missing or non-Grid HeaderContainer is skipped.
            Grid header = GetTemplateChild("HeaderContainer") as Grid;
            if (header != null)
            {
                ToolTipService.SetToolTip(header, "Double click for editing text");
            }
        }
        public UIControlTextView()
            : base()
        {
        }
    }
}
