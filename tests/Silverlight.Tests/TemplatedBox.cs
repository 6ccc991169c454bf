/*
 * A control whose template comes from its default style. Once the template is applied, Part holds
 * PART_Border, or null if that part is missing or not a Border.
 */
using System.Windows;
using System.Windows.Controls;

namespace Silverlight.Tests
{
    [TemplatePart(Name = "PART_Border", Type = typeof(Border))]
    public class TemplatedBox : Control
    {
        public Border Part;

        public TemplatedBox()
        {
            DefaultStyleKey = typeof(TemplatedBox);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Part = GetTemplateChild("PART_Border") as Border;
        }
    }
}
