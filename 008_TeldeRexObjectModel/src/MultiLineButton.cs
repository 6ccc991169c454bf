/*
 * Two-line button whose text is kept as Name plus SecondLine. Reading ContentString joins the two
 * parts with a carriage return. Writing it collapses repeated carriage returns and splits the text
 * back into Name and SecondLine.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop|ProjectFilterType.Web)]
    public class MultiLineButton : IconBaseElement
    {
        private string contentStr;
        private string secondLine;

        public MultiLineButton()
        {
            contentStr = "";
            secondLine = "MultiLine";
            MultiLine = true;
            
        }

        public string ContentString
        {
            get
            {
                // The getter also stores the joined text in contentStr, which is the value the
                // setter compares against.
                contentStr = Name + "\r" + SecondLine;
                return contentStr;
            }
            set
            {
                if (!contentStr.Equals(value))
                {
                    var oldvalue = contentStr;
                    contentStr = value;
                    RemoveDuplicateLines();
                    OnPropertyChanged("ContentString", contentStr, oldvalue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "scndln")]
        public string SecondLine
        {
            get { return secondLine; }
            set
            {
                if (secondLine == null || !secondLine.Equals(value))
                {
                    var oldvalue = secondLine;
                    secondLine = value;
                    OnPropertyChanged("SecondLine", secondLine, oldvalue);
                }
            }
        }


        private void RemoveDuplicateLines()
        {
            string oldstr;
            do
            {
                oldstr = contentStr;
                // The loop repeats until nothing changes, so "A\r\r\rB" becomes "A\r\rB" on the
                // first pass and "A\rB" on the second.
                contentStr = contentStr.Replace("\r\r", "\r");
            } while (!contentStr.Equals(oldstr));

            var startindex = contentStr.IndexOf("\r", StringComparison.OrdinalIgnoreCase);
            // A return at index 0, or no return at all, puts the whole text into Name and leaves
            // SecondLine unchanged; "Save\rAll" gives Name "Save" and SecondLine "All".
            if (startindex > 0)
            {
                Name = contentStr.Substring(0, startindex);
                SecondLine = contentStr.Substring(startindex + 1);
            }
            else
            {
                Name = contentStr;
            }
        }
    }
}
