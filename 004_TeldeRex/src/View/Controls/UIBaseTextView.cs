/*
 * Base for the text-bearing views: after its template is applied, it adds a double-click editing
 * hint as a tooltip on the template's HeaderContainer grid.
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
    public class UIBaseTextView : UIBaseView
    { 
        public UIBaseTextView()
            : base()
        {
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template without a part named HeaderContainer, or whose part is not a Grid, gets
            // no tooltip.
            Grid header = GetTemplateChild("HeaderContainer") as Grid;
            if (header != null)
            {
                ToolTipService.SetToolTip(header, "Double click for editing text");
            }
        }
    }
}
