/*
 * Draws a line between menu bar items as a MenuBarItem that ignores hit testing, so mouse input
 * never reaches it. It reads PART_Separator before the base template setup runs. This lets the
 * overridden orientation, timeline and opacity hooks act on that rectangle instead of the base
 * layout root.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace VELDATIX.Controls
{
    public class MenuBarSeparator : MenuBarItem
    {
        #region fields

        #region parts

        private Rectangle Separator { get; set; }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MenuBarSeparator()
            : base()
        {
            DefaultStyleKey = typeof(MenuBarSeparator);
            IsHitTestVisible = false;
        }

        #endregion

        #region methods

        /// <summary>
        /// Called when the template's tree has been generated.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Must come before base.OnApplyTemplate, whose UpdateOrientation and
            // UpdateTransitionDuration calls reach Separator through these overrides.
            Separator = GetTemplateChild("PART_Separator") as Rectangle;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Replaces the base logic, so separators never touch the arrow. A first-level separator is
        /// 2 wide with the item's Height in a vertical bar, and 2 high with the item's Width in a
        /// horizontal bar.
        /// </summary>
        internal override void UpdateOrientation()
        {
            if (Separator != null && Root != null && Root == Parent)
            {
                if (Root.Orientation == Orientation.Vertical)
                {
                    Separator.Width = 2;
                    Separator.Height = this.Height;
                }
                else
                {
                    Separator.Height = 2;
                    Separator.Width = this.Width;
                }
            }
        }

        protected override IEnumerable<Timeline> GetAllTimelines()
        {
            return GetAllTimelines(Separator);
        }

        protected override IEnumerable<Timeline> GetTimelinesWithSpecifiedState(string state)
        {
            return GetTimelinesWithSpecifiedState(state, Separator);
        }

        protected override void SetOpacityToZero()
        {
            if (Separator != null)
            {
                Separator.Opacity = 0;
            }
        }

        #endregion
    }
}
