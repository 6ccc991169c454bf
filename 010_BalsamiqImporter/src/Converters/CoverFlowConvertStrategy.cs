/*
 * Converts a cover flow mockup element. After the base step, it copies the element's
 * "verticalScrollbar" flag into the control's HasHorizontalScroll.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::CoverFlow")]
    public class CoverFlowConvertStrategy : BaseConvertStrategy<TeldeRex.ObjectModel.CoverFlow>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var coverFlow = base.Generate(element) as TeldeRex.ObjectModel.CoverFlow;
            if (coverFlow == null)
            {
                return null;
            }

            SetScrollBars(coverFlow);
            return coverFlow;
        }

        private void SetScrollBars(TeldeRex.ObjectModel.CoverFlow coverFlow)
        {
            bool verticalScrollbar;
            // The flag is applied only when the property exists and reads as a bool; otherwise the
            // control keeps its default.
            if (ControlInfo.TryGetProperty("verticalScrollbar", out verticalScrollbar))
            {
                coverFlow.HasHorizontalScroll = verticalScrollbar;
            }
        }

        #endregion
    }
}
