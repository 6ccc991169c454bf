/*
 * Declares a multi-line text paragraph control whose Words property, serialized as "wrds", starts
 * with placeholder text; BackColor is hidden from the property browser.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [PropertyTemplate]
    public class ParagraphOfText : StateControl
    {
        private string contentText;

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

        public ParagraphOfText()
            : base()
        {
            this.contentText = "Lorem ipsum dolor sit amet, consectetuer adipiscing elit";
            MultiLine = true;
        }

        [DataMember(EmitDefaultValue = false, Name = "wrds")]
        public string Words
        {
            get { return contentText; }
            set
            {
                // A null current text always counts as a change; otherwise Equals decides, and the
                // previous text goes to OnPropertyChanged as the old value.
                if (contentText == null || !contentText.Equals(value))
                {
                    var checkSum = contentText;
                    contentText = value;
                    OnPropertyChanged("Words", contentText, checkSum);
                }
            }
        }
    }
}
