/*
 * Converts an arrow mockup element. After the base step, four setters read the shared ControlInfo
 * in turn: the arrow heads, the orientation from "direction", the color, and the side from
 * "curvature". Each setter leaves its member as it is, or uses a fixed default, when the property
 * is missing or has an unknown value.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Arrow")]
    public class ArrowConvertStrategy : ColorConvertStrategy<TeldeRex.ObjectModel.Arrow>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var arrow = base.Generate(element) as TeldeRex.ObjectModel.Arrow;

            if (arrow == null)
            {
                return null;
            }

            SetArrows(arrow);
            SetOrientation(arrow);
            SetColor(arrow);
            SetSide(arrow);
            return arrow;
        }

        /// <summary>
        /// Sets the Arrow side
        /// </summary>
        /// <param name="arrow"></param>
        private void SetSide(TeldeRex.ObjectModel.Arrow arrow)
        {
            int curvature;
            // A missing property, or any value other than -1, 0 or 1, falls through to the Right
            // default below.
            if (ControlInfo.TryGetProperty("curvature", out curvature))
            {
                switch (curvature)
                {
                    // straight arrow
                    case 0:
                        arrow.Side = Sides.Top;
                        return;
                    // bow down
                    case -1:
                        arrow.Side = Sides.Left;
                        return;
                    // bow up
                    case 1:
                        arrow.Side = Sides.Right;
                        return;
                }
            }

            arrow.Side = Sides.Right;
        }

        /// <summary>
        /// Sets the Arrow orientation
        /// </summary>
        /// <param name="arrow"></param>
        private void SetOrientation(TeldeRex.ObjectModel.Arrow arrow)
        {
            var orientation = ControlInfo.GetProperty("direction");

            if (orientation == null)
            {
                return;
            }

            // Only "top" and "bottom" are mapped; any other direction keeps the control's existing
            // Orientation.
            switch (orientation)
            {
                case "top":
                    arrow.Orientation = TabOrientation.Left;
                    break;
                case "bottom":
                    arrow.Orientation = TabOrientation.Right;
                    break;
            }
        }

        /// <summary>
        /// Determines what head should the arrow have
        /// </summary>
        /// <param name="arrow"></param>
        private void SetArrows(TeldeRex.ObjectModel.Arrow arrow)
        {
            // Both is the starting value, so when neither flag reads true the arrow keeps both
            // heads.
            Arrows arrows = Arrows.Both;

            bool leftArrow;
            if (ControlInfo.TryGetProperty("leftArrow", out leftArrow))
            {
                if (leftArrow)
                {
                    arrows = Arrows.Left;
                }
            }

            bool rightAttrow;
            if (ControlInfo.TryGetProperty("rightArrow", out rightAttrow))
            {
                if (rightAttrow)
                {
                    // Trace: left true and right true gives Both; left false and right true gives
                    // Right; left true and right false gives Left.
                    arrows = arrows == Arrows.Left ? Arrows.Both : Arrows.Right;
                }
            }

            arrow.ShowArrow = arrows;
        }
        #endregion
    }
}
