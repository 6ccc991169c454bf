/*
 * Converts a canvas mockup element into a CanvasPanel. The base step builds it, then the vertical
 * scrollbar flag, border color, background color with opacity, and border style are applied from
 * ControlInfo.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Canvas")]
    public class CanvasPanelConvertStrategy : ColorContainerConvertStrategy<TeldeRex.ObjectModel.CanvasPanel>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var canvas = base.Generate(element) as TeldeRex.ObjectModel.CanvasPanel;

            if (canvas == null)
            {
                return null;
            }

            SetScrollBars(canvas);
            SetBorderColor(canvas);
            SetBackColor(canvas);
            SetBorder(canvas);
            return canvas;
        }

        /// <summary>
        /// The "borderStyle" value sets both BorderStyle and BorderRadius. Rounded styles get a
        /// radius of 5 and the others 0. Any value not listed below leaves both members unchanged.
        /// </summary>
        protected virtual void SetBorder(TeldeRex.ObjectModel.CanvasPanel canvas)
        {
            var border = ControlInfo.GetProperty("borderStyle");
            if (border == null)
            {
                return;
            }

            switch (border)
            {
                case "square":
                    canvas.BorderStyle = BorderStyle.Sunken;
                    canvas.BorderRadius = 0;
                    break;
                case "roundedDotted":
                    canvas.BorderStyle = BorderStyle.Sunken;
                    canvas.BorderRadius = 5;
                    break;
                case "roundedSolid":
                    canvas.BorderStyle = BorderStyle.HighlightLine;
                    canvas.BorderRadius = 5;
                    break;
                case "none":
                    canvas.BorderStyle = BorderStyle.None;
                    canvas.BorderRadius = 0;
                    break;
            }
        }

        #endregion
    }
}
