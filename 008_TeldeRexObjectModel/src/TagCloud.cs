/*
 * Serializable tag-cloud element whose one property, Words, holds its text and reports each change
 * with both the new and the old value.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;


namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate]
    public class TagCloud : BaseElement
    {
        private string _words;
        [DataMember(Name = "wrds", EmitDefaultValue = false)]
        public string Words
        {
            get { return _words; }
            set {
                // While the field is null, every assignment goes through, even a null one;
                // otherwise string Equals compares content.
                if (_words == null || !_words.Equals(value))
                {
                    var oldValue = _words;
                    _words = value;
                    OnPropertyChanged("Words", _words, oldValue);
                }
            }
        }

    

        public TagCloud()
        {
            // Assigned to the field, not the property, so construction raises no change
            // notification.
            _words = "{ValueLabel}";
        }
    }
}
