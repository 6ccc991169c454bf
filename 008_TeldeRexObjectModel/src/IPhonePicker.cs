/*
 * Holds a time picker's text and splits it into hour, minute and day-part strings. Setting
 * PickerString runs FormatPicker, which parses the text and assigns Hours, Minutes and DayTime
 * through their setters. Each of those raises its own change event before PickerString's event
 * fires. Rows are separated by carriage returns and fields within a row by commas. The constructor
 * writes its defaults straight to the fields, so they are not parsed and carry no trailing
 * carriage return.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using System;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[PropertyTemplate]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.IOS)]
	[DataContract]
	public class IPhonePicker : BaseElement
	{
		public IPhonePicker()
        {
            // All four fields start with a default picker value of 12:00 AM.
            this._PickerString = "12,00,AM";
            this._Hours = "12";
            this._Minutes = "00";
            this._DayTime = "AM";
            
            MultiLine = true;
        }

		private string _PickerString;
		private string _Hours;
		private string _Minutes;
		private string _DayTime;

		public string PickerString
		{
			get { return _PickerString; }
			set
			{
				if (!string.Equals(_PickerString, value))
				{
					string oldValue = _PickerString;
					_PickerString = value;
                    FormatPicker();
					OnPropertyChanged("PickerString", _PickerString, oldValue);
				}
			}
		}

		public string Hours
		{
			get { return _Hours; }
			set
			{
				if (!string.Equals(_Hours, value))
				{
					string oldValue = _Hours;
					_Hours = value;
					OnPropertyChanged("Hours", _Hours, oldValue);
				}
			}
		}

		public string Minutes
		{
			get { return _Minutes; }
			set
			{
				if (!string.Equals(_Minutes, value))
				{
					string oldValue = _Minutes;
					_Minutes = value;
					OnPropertyChanged("Minutes", _Minutes, oldValue);
				}
			}
		}

		public string DayTime
		{
			get { return _DayTime; }
			set
			{
				if (!string.Equals(_DayTime, value))
				{
					string oldValue = _DayTime;
					_DayTime = value;
					OnPropertyChanged("DayTime", _DayTime, oldValue);
				}
			}
		}

        /// <summary>
        /// Example: "12,5,am" becomes Hours "12\r", Minutes "05\r" and DayTime "AM\r"; text with
        /// two rows yields two carriage-return-terminated entries in each result.
        /// </summary>
        private void FormatPicker()
        {
            string _hours = "";
            string _minutes = "";
            string _dayTime = "";

            // A null picker string returns before any setter runs, leaving the previous Hours,
            // Minutes and DayTime in place.
            if (_PickerString == null)
                return;

            string[] Rows = _PickerString.Split('\r');
            foreach (string _row in Rows)
            {
                string[] values = _row.Split(',');
                for (int j = 0; j < values.Length; j++)
                {
                    String text = values[j].Replace("\t", "");

                    // After tabs are removed, each field is cut to its first two characters, so
                    // "123" gives "12"; fields after the third are read but ignored.
                    if (text.Length > 2)
                        text = text.Remove(2);

                    if (j == 0)
                    {
                        _hours = _hours + text;
                    }
                    else if (j == 1)
                    {
                        // A single-digit minute gets a leading zero; an empty field stays empty,
                        // though its row still gets a terminator.
                        _minutes = _minutes + ((text.Length < 2 && text.Length > 0) ? "0" + text : text);
                    }
                    else if (j == 2)
                    {
                        _dayTime = _dayTime + text;
                    }
                }

                // Each row appends a carriage return to all three results even when it has fewer
                // than three fields, so entries stay aligned by row position.
                _hours += "\r";
                _minutes += "\r";
                _dayTime += "\r";

                _dayTime = _dayTime.ToUpper();
            }
            Hours = _hours;
            Minutes = _minutes;
            DayTime = _dayTime;
        }
	}
}
