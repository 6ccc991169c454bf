/*
 * Converts a breadcrumbs mockup element. It sets fixed defaults first and then lets the element's
 * font flags and decoded text override them.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::BreadCrumbs")]
    public class BreadCrumbsConvertStrategy : UIControlConvertStrategy<Breadcrumbs>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var uIControl = base.Generate(element) as Breadcrumbs;

            if (uIControl == null)
            {
                return null;
            }

            // These defaults have to come before SetFont, because SetFont only changes the flags
            // and size that the element actually lists, so the underline stays unless "underline"
            // reads false.
            uIControl.Color = -16777012;
            uIControl.FontStyle = FontStyles.Underline;
            uIControl.FontSize = 14;

            SetFont(uIControl);
            SetText(uIControl);

            return uIControl;
        }

        /// <summary>
        /// The decoded text goes into Value, not Name, so the control keeps its type-based Name.
        /// </summary>
        protected override void SetText(Breadcrumbs control)
        {
            string text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                string decodeText = HttpUtility.UrlDecode(text);
                control.Value = decodeText;
            }
        }

        #endregion
    }
}
