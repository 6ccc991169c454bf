/*
 * Converts a browser window mockup element. It sets the text, the vertical scrollbar flag and the
 * border color, each one only when its property is present.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::BrowserWindow")]
    public class BrowserWindowConvertStrategy : ColorContainerConvertStrategy<TeldeRex.ObjectModel.BrowserWindow>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var browserWindow = base.Generate(element) as TeldeRex.ObjectModel.BrowserWindow;

            if (browserWindow == null)
            {
                return null;
            }

            SetText(browserWindow);
            SetScrollBars(browserWindow);
            SetBorderColor(browserWindow);
            return browserWindow;
        }

        protected override void SetText(TeldeRex.ObjectModel.BrowserWindow control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                var decodeText = HttpUtility.UrlDecode(text);
                // Splitting on both '\r' and '\n' and dropping empty entries makes "\r\n" line
                // endings count as a single break.
                var split = decodeText.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                // At least two lines are needed: the first becomes BrowserString and the second
                // Address, and later lines are ignored. With fewer lines, neither member is set.
                if (split.Length >= 2)
                {
                    control.BrowserString = split[0];
                    control.Address = split[1];
                }
            }
        }

        #endregion
    }
}
