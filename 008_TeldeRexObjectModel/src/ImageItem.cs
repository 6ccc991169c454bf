/*
 * Bindable item with header, subheader, tag and name text, each raising a change notice under its
 * own property name.
 */
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    public class ImageItem : Model
    {
        private string header;
        private string subHeader;
        private string tag;
        private string name;


        /// <summary>
        /// Header, SubHeader and Tag all start with the same placeholder text, while Name starts as
        /// null.
        /// </summary>
        public ImageItem()
        {
            header = "Header";
            subHeader = "Header";
            tag = "Header";
        }

        public string Header
        {
            get { return header; }
            set
            {
                // The string comparison is ordinal, so setting identical text raises nothing, but
                // going from null to empty counts as a change; every setter below works the same
                // way.
                if (header != value)
                {
                    header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        public string SubHeader
        {
            get { return subHeader; }
            set
            {
                if (subHeader != value)
                {
                    subHeader = value;
                    OnPropertyChanged("SubHeader");
                }
            }
        }

        public string Tag
        {
            get { return tag; }
            set
            {
                if (tag != value)
                {
                    tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }


    }
}
