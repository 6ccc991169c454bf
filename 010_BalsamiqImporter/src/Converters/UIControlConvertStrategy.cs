/*
 * Adds the font setter for UIControl types. Style flags and size are applied over whatever
 * defaults the derived Generate set before calling it.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    public abstract class UIControlConvertStrategy<TControl> : ColorConvertStrategy<TControl>
        where TControl : UIControl, new()
    {
        #region Methods

        protected virtual void SetFont(TControl control)
        {
            bool bold;
            // Each style flag is handled on its own: true sets its bit with OR, false clears it
            // with AND NOT, and a missing flag leaves it as it is. For example, starting from
            // Underline, bold true and underline false give Bold.
            if (ControlInfo.TryGetProperty("bold", out bold))
            {
                if (bold)
                {
                    control.FontStyle = control.FontStyle | FontStyles.Bold;
                }
                else
                {
                    control.FontStyle = control.FontStyle & ~FontStyles.Bold;
                }
            }

            bool italic;
            if (ControlInfo.TryGetProperty("italic", out italic))
            {
                if (italic)
                {
                    control.FontStyle = control.FontStyle | FontStyles.Italic;
                }
                else
                {
                    control.FontStyle = control.FontStyle & ~FontStyles.Italic;
                }
            }

            bool underline;
            if (ControlInfo.TryGetProperty("underline", out underline))
            {
                if (underline)
                {
                    control.FontStyle = control.FontStyle | FontStyles.Underline;
                }
                else
                {
                    control.FontStyle = control.FontStyle & ~FontStyles.Underline;
                }
            }

            int size;
            // A parsed "size" replaces FontSize. Without it, a default set earlier, such as 14 for
            // breadcrumbs, is kept.
            if (ControlInfo.TryGetProperty("size", out size))
            {
                control.FontSize = size;
            }
        }

        #endregion
    }
}
