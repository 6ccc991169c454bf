/*
 * Declares a link label whose serialized Content string holds both the shown title and the link
 * target, split on '@'. Setting Content updates link and title through ContentChanged. Link and
 * Title can also be set directly, but only Content carries a DataMember. Color and BackColor are
 * hidden from the property browser.
 */
using System;
using System.Windows;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// LinkLabel
    /// </summary>
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(TeldeRex.ObjectModel.EditorType.Simple)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [DataContract]
    public class LinkLabel : StateControl
    {
        private string content;
        private string link;
        private string title;

        [Browsable(false)]
        public override int BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        public override int Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "cntnt")]
        public string Content
        {
            get { return content; }
            set
            {
                if (content != value)
                {
                    content = value;
                    ContentChanged();
                    OnPropertyChanged("Content");
                }
            }
        }

        public string Link
        {
            get { return link; }
            set
            {
                if (link != value)
                {
                    link = value;
                    OnPropertyChanged("Link");
                }
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        private void ContentChanged()
        {
            // Example: "Home@page" yields title "Home" and link "page", while "page" alone yields
            // both as "page". When there is more than one '@', the parts after the second are
            // ignored.
            String[] list = content.Split('@');
            if (list.Length > 1)
            {
                // The fields are written directly rather than through the Link and Title setters,
                // so the two notifications below are raised explicitly once both fields are set.
                link = list[1];
                title = list[0];
            }
            else
            {
                link = list[0];
                title = list[0];
            }
            OnPropertyChanged("Link");
            OnPropertyChanged("Title");
        }

        public LinkLabel()
            : base()
        {
            // These defaults are set on the fields without notifications, and they already match
            // what splitting this Content would produce.
            content = "TeldeRex@http://telderex.com";
            link = "http://telderex.com";
            title = "TeldeRex";
        }
    }
}
