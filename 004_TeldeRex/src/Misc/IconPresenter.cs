/*
 * Templated control that turns its Source string into content through SvgConverter.Convert and
 * shows it in the template part PART_Icon. Source can be set before or after the template is
 * applied, so conversion runs in two places. The property callback updates the presenter only once
 * it exists, and OnApplyTemplate converts the current Source when the part is found.
 */
using System;
using System.Windows;
using TeldeRex.Misc.TypeConverters;
using System.Windows.Controls;

namespace TeldeRex.Misc
{
    public class IconPresenter : Control
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(string), typeof(IconPresenter), new PropertyMetadata(null,
            (d, e) =>
            {
                if(d is IconPresenter)
                {
                    var that = d as IconPresenter;
                    if(that.Icon!=null)
                    {
                        that.Icon.Content= SvgConverter.Convert(that.Source);
                    }
                }
            }
        ));
        
        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        
        public IconPresenter()
        {
            DefaultStyleKey = typeof(IconPresenter);
        }

        private ContentPresenter Icon;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no ContentPresenter named PART_Icon, Icon stays null and Source
            // changes show nothing.
            Icon = GetTemplateChild("PART_Icon") as ContentPresenter;
            if(Icon!=null)
            {
                Icon.Content = SvgConverter.Convert(Source);
            }  
        }
    }
}
