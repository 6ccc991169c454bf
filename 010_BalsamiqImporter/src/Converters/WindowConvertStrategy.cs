/*
 * Converts TitleWindow controls into a Window through the container converter, then copies title
 * text, scroll bars and window button flags.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Window Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::TitleWindow")]
    public class WindowConvertStrategy : ContainerConvertStrategy<Window>
    {
        /// <summary>
        /// Generates the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// CEBaseControl.
        /// </returns>
        public override TeldeRex.ObjectModel.Base.BaseElement Generate(XElement element)
        {
            Window window = base.Generate(element) as Window;
            if (window == null)
            {
                return null;
            }

            // Buttons is replaced with a fresh WindowButtons before SetButtons, which writes only
            // the flags whose properties are present.
            window.Buttons = new WindowButtons();
            this.SetText(window);
            this.SetScrollBars(window);
            this.SetButtons(window);

            return window;
        }

        /// <summary>
        /// Each flag is set only when its property exists and parses as a boolean; otherwise the
        /// WindowButtons default stays. Property names map to members as close to Close, minimize
        /// to Turn, maximizeRestore to Minimize and dragger to Fix.
        /// </summary>
        private void SetButtons(Window window)
        {
            bool close;
            if (this.ControlInfo.TryGetProperty("close", out close) == true)
            {
                window.Buttons.Close = close;
            }

            bool minimize;
            if (this.ControlInfo.TryGetProperty("minimize", out minimize) == true)
            {
                window.Buttons.Turn = minimize;
            }

            bool maximize;
            if (this.ControlInfo.TryGetProperty("maximizeRestore", out maximize) == true)
            {
                window.Buttons.Minimize = maximize;
            }

            bool drag;
            if (this.ControlInfo.TryGetProperty("dragger", out drag) == true)
            {
                window.Buttons.Fix = drag;
            }
        }
    }
}
