/*
 * Provides the shared conversion step that every strategy builds on. Generate parses the element
 * into ControlInfo and creates a TControl from it and from MockupInfo. The other setters read that
 * stored ControlInfo, so they only work after Generate has run on the same instance. Each derived
 * Generate calls this one first and then applies its own setters to the result.
 */
using System;
using System.Xml.Linq;
using Balsamiq.Importer.Interfaces;
using Balsamiq.Importer.Model;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Windows.Browser;

namespace Balsamiq.Importer.Converters
{
    public abstract class BaseConvertStrategy<TControl> : IConvertStrategy
        where TControl : BaseElement, new()
    {
        #region Properties

        /// <summary>
        /// Holds the parsed data of the element most recently passed to Generate, so each Generate
        /// call replaces it.
        /// </summary>
        internal virtual BalsamiqControlInfo ControlInfo { get; set; }
        /// <summary>
        /// Has to be set before Generate is called; while it is null, Generate returns null.
        /// </summary>
        public virtual BalsamiqMockupInfo MockupInfo { get; set; }

        #endregion

        #region Methods

        public virtual BaseElement Generate(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            ControlInfo = BalsamiqControlInfo.Load(element);

            if (ControlInfo == null)
            {
                return null;
            }

            if (MockupInfo == null)
            {
                return null;
            }

            // The control type name fills both ControlType and Name, and SetText can later replace
            // Name.
            var control = new TControl
                              {
                                  Position = ControlInfo.Position,
                                  ElementSize = ControlInfo.Size,
                                  FontFamily = MockupInfo.FontFace,
                                  IsLocked = ControlInfo.Locked,
                                  ZIndex = ControlInfo.ZOrder,
                                  ControlType = typeof (TControl).Name,
                                  Name = typeof (TControl).Name
                              };

            return control;
        }

        protected virtual void SetText(TControl control)
        {
            string text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                // HttpUtility.UrlDecode also turns '+' into a space.
                control.Name = HttpUtility.UrlDecode(text);
            }
        }

        /// <summary>
        /// Expects the decoded "icon" value to have the form "name|size". The name goes through
        /// IconConverter, and the size maps to Width32 for large or medium and to Width16 for small
        /// or xsmall.
        /// </summary>
        protected virtual void SetIcon<TIcon>(TIcon icon)
            where TIcon : BaseElement, IIconControl, new()
        {
            string iconAndFormat = ControlInfo.GetProperty("icon");

            if (iconAndFormat == null)
            {
                return;
            }

            string decodeIcon = HttpUtility.UrlDecode(iconAndFormat);
            string[] splitIcons = decodeIcon.Split(new[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

            // Any other number of parts sets neither the icon nor the size. An unknown size word
            // still sets the icon but keeps the current IconSize.
            if (splitIcons.Length == 2)
            {
                string iconType = IconConverter.Instance.GetIcon(splitIcons[0]);
                icon.Icons = iconType;

                switch (splitIcons[1])
                {
                    case "large":
                    case "medium":
                        {
                            icon.IconSize = IconSizes.Width32;
                            break;
                        }
                    case "small":
                    case "xsmall":
                        {
                            icon.IconSize = IconSizes.Width16;
                            break;
                        }
                }
            }
        }

        #endregion
    }
}
