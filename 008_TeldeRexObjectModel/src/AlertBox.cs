/*
 * Models an alert dialog whose title, body text and button captions all come from one markup
 * string. Setting AlertString runs ReformData, which clears Title, Text and Butts, takes Title
 * from a {...} span and adds one Butts entry per [...] span. It then sets Text to whatever GetText
 * leaves once those spans are cut out. Only AlertString carries a DataMember, so it is the one
 * serialized value and the other three are derived from it. The constructor seeds fixed sample
 * values through Intialize without running that parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;


namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate()]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Mobile)]
    public class AlertBox : ItemsControl
    {
        #region fields
        private ObservableCollection<string> _Butts;
        private string _AlertString;
        private string _Title;
        private string _Text;
        #endregion fields

        #region constructors

        /// <summary>
        /// The fields are filled before Intialize runs, so the Title and Text setters there find
        /// equal values and raise no notification. Only the two Butts additions raise change
        /// events.
        /// </summary>
        public AlertBox()
        {
            _Butts = new System.Collections.ObjectModel.ObservableCollection<string>();
            _AlertString = "";
            _Title = @"title"; _Text = @"content";
            MultiLine = true;
            Intialize();
        }

        protected sealed override void Intialize()
        {
            // Writes the field directly, so ReformData does not run; Title, Text and Butts keep
            // the values set next rather than ones parsed from this string.
            _AlertString = @"{Hello}[test]";
            Text = "content";
            Title = "title";
            Butts.Add("test");
            Butts.Add("test1");
        }
        #endregion constructors

        #region property

        /// <summary>
        /// Compared by reference, so assigning the same instance is ignored. Additions or removals
        /// inside the collection raise its own events, not this notification.
        /// </summary>
        public ObservableCollection<string> Butts
        {
            get { return _Butts; }
            set
            {
                if (_Butts != value)
                {
                    _Butts = value;
                    OnPropertyChanged("Butts");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "msg")]
        public string AlertString
        {
            get { return _AlertString; }
            set
            {
                // A null current value always passes, so assigning null over null still re-runs
                // ReformData. Otherwise Equals decides, and an identical string is ignored.
                if (_AlertString == null || !_AlertString.Equals(value))
                {
                    string previous = _AlertString;
                    _AlertString = value;
                    // ReformData runs before the AlertString notification, so listeners already
                    // see the updated Title, Text and Butts when it fires.
                    ReformData();
                    OnPropertyChanged("AlertString", _AlertString, previous);
                }
            }
        }

        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title == null || !_Title.Equals(value))
                {
                    string previous = _Title;
                    _Title = value;
                    OnPropertyChanged("Title", _Title, previous);
                }
            }
        }

        public string Text
        {
            get { return _Text; }
            set
            {
                if (_Text == null || !_Text.Equals(value))
                {
                    string previous = _Text;
                    _Text = value;
                    OnPropertyChanged("Text", _Text, previous);
                }
            }
        }

        #endregion property

        #region methods


        #region private methods

        private void ReformData()
        {
            // Everything derived is reset first, so a span missing from the new string leaves its
            // property empty.
            Title = string.Empty;
            Text = string.Empty;
            if (Butts != null)
            {
                Butts.Clear();
            }
            else
            {
                // Only reached if Butts was set to null; assigning through the setter raises a
                // Butts change.
                Butts = new ObservableCollection<string>();
            }
            if (_AlertString == null)
            {
                return;
            }
            if (_AlertString.Contains("{") && _AlertString.Contains("}"))
            {
                int first_index = -1;
                int second_index = -1;
                // Each '{' moves first_index, and the scan stops at the first '}' after any '{',
                // so the last opening before that brace wins. For example, "{a{b}c}" gives
                // first_index 2, second_index 4 and Title "b". A '}' before any '{' is skipped.
                for (int j = 0; j < _AlertString.Length; j++)
                {
                    if (_AlertString[j] == '{')
                    {
                        first_index = j;
                    }
                    else if (_AlertString[j] == '}' && first_index >= 0)
                    {
                        second_index = j;
                        break;
                    }
                }
                // False when no '}' follows a '{'; for "}x{", second_index stays -1.
                if (second_index > first_index)
                {
                    Title = _AlertString.Substring(first_index + 1, second_index - first_index - 1);
                }
            }
            if (_AlertString.Contains("[") && _AlertString.Contains("]"))
            {
                string tmpStr = "";
                bool single_start = false;
                // Each '[' starts an empty buffer and each ']' adds the buffer as one caption, so
                // "[OK][No]" yields "OK" and "No". In "[a[b]" the second '[' discards "a".
                for (int i = 0; i < _AlertString.Length; i++)
                {
                    if (_AlertString[i] == '[')
                    {
                        single_start = true;
                        tmpStr = "";
                        continue;
                    }
                    else if (_AlertString[i] == ']')
                    {
                        Butts.Add(tmpStr);
                        single_start = false;
                        continue;
                    }
                    if (single_start)
                    {
                        tmpStr += _AlertString[i];
                    }
                }
            }
            // Example: "Hi {T}[OK][No]" gives Title "T", Butts "OK" and "No", and Text "Hi ".
            Text = GetText(_AlertString);
        }

        /// <summary>
        /// Removes only the first {...} span, from the first '{' to the next '}' after it, then
        /// removes [...] spans one at a time. fulltext must not be null; ReformData calls this only
        /// after its null check. Example: "{Hello}[test]" becomes "[test]", then "".
        /// </summary>
        public string GetText(string fulltext)
        {
            if (fulltext.Contains("{") && fulltext.Contains("}") && fulltext.IndexOf('}', fulltext.IndexOf('{')) >= 0)
            {
                fulltext = fulltext.Remove(fulltext.IndexOf('{'), fulltext.IndexOf('}', fulltext.IndexOf('{')) - fulltext.IndexOf('{') + 1);
            }
            // Stops once no ']' follows the first '[', so "]x[" is left as it is.
            while (fulltext.Contains("[") && fulltext.Contains("]") && fulltext.IndexOf(']', fulltext.IndexOf('[')) >= 0)
            {
                fulltext = fulltext.Remove(fulltext.IndexOf('['), fulltext.IndexOf(']', fulltext.IndexOf('[')) - fulltext.IndexOf('[') + 1);
            }
            return fulltext;
        }
        #endregion private methods

        #endregion methods
    }
}
