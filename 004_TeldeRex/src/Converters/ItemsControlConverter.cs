/*
 * Turns a menu or desktop item's text into display values for one-way bindings, and the string in
 * the converter parameter picks the conversion. The text is split on carriage returns into a first
 * line and sub-lines. Most conversions test what the first line ends with, such as "*", "->" or
 * "<<", and return a string or a Visibility, while a few read the sub-lines. An unknown parameter
 * yields the text "bad convertmethod". ToString is called on both value and parameter, so neither
 * may be null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Converters
{
	public class ItemsControlConverter : IValueConverter
	{
		// Implement Convert method 
		public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
            String v = value.ToString();
            // Returns the first line with one trailing "*" removed, so "File*\rsub" gives "File".
            if (parameter.ToString().Equals("menu_name"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("*"))
                {
                    v = v.Remove(v.Length - 1, 1);
                }
                return v;
            }
            // Returns the string "2" or "1", not a number: "2" only when the first line ends with
            // "><".
            if (parameter.ToString().Equals("menu_group"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("><"))
                {
                    return "2";
                }
                return "1";
            }
            // The space before the arrow is required, so "x->" stays Collapsed here;
            // desktop_menu_bool below hides on either form.
            if (parameter.ToString().Equals("menu_item_visibility"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith(" ->"))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            } 
            // Builds one string from the sub-lines, each stripped of a leading newline and a
            // trailing "*" and followed by a newline. For "Menu\r\nOpen*\r\nSave" the parts are
            // "Menu", "\nOpen*" and "\nSave", giving "Open\nSave\n". Text with no carriage return
            // gives an empty string.
            if (parameter.ToString().Equals("menu_submenu_menu_name"))
            {
                string[] vals = SplitMenuItem(v); 
                if (vals.Length > 1)
	            {
                    v = "";
		            for (int i = 1; i < vals.Length; i++)
		            {
                        if (vals[i].StartsWith("\n"))
                        {
                            vals[i] = vals[i].Remove(0, 1);
                        }
                        if (vals[i].EndsWith("*"))
                        {
                            vals[i] = vals[i].Remove(vals[i].Length - 1, 1);
                        }
                        v = v + vals[i] + "\n";
		            }
	            }
                else
	            {
                     return "";
	            }
                return v;
            }
            // An item marked with "*" shows its name without the mark; any other item gets the
            // fixed question text.
            if (parameter.ToString().Equals("desktop_item_name"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("*"))
                {
                    return v.Substring(0, v.Length - 1);
                }
                return "What is your agenda?";
            }
            // Same test and same results as button_text further down.
            if (parameter.ToString().Equals("desktop_item_type"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("*"))
                {
                    return "Visible Content Area";
                }
                return "Button";
            }
            // Unlike the first-line tests, this looks for a "*" at the end of any sub-line; text
            // with a single line is always Collapsed.
            if (parameter.ToString().Equals("desktop_content_type_bool"))
            { 
                string[] vals = SplitMenuItem(v);
                if (vals.Length > 1)
	            {
		            for (int i = 1; i < vals.Length; i++)
		            {
                        if (vals[i].EndsWith("*"))
                        {
                            return Visibility.Visible;
                        }
		            }
	            }
                else
	            {
                     return Visibility.Collapsed;
	            }
                return Visibility.Collapsed; 
            }
            // The result type depends on the input: a List<string>, possibly empty, when sub-lines
            // exist, and an empty string when there are none. Starred sub-lines are skipped, and
            // kept ones keep any leading newline.
            if (parameter.ToString().Equals("desktop_content_type_list"))
            {
                string[] vals = SplitMenuItem(v);
                List<string> contentTypes = new List<string>();
                if (vals.Length > 1)
                {
                    for (int i = 1; i < vals.Length; i++)
                    {
                        if (!vals[i].EndsWith("*"))
                        {
                            if (vals[i].EndsWith("is folder.")||vals[i].EndsWith("is file."))
                            {
                                contentTypes.Add(vals[i]);
                            }
                        }
                    }
                    return contentTypes;
                }
                else
                {
                    return "";
                }
            }
            // Works on the whole value rather than the split lines; a value of length 0 or 1 gives
            // an empty string.
            if (parameter.ToString().Equals("desktop_screenshot"))
            {
                string result = value.ToString();
                if (value.ToString().Length > 1)
	            {
		             if (result.StartsWith("\r\n"))
	                 {
                         result = result.Remove(0, 2);
	                 }
		             // These steps run in order on the same string. A trailing "." is dropped
		             // first, then each extension ending is cut, leaving the dot. So
		             // "\r\npic.png." becomes "pic.", and "x.jpeg" becomes "x.".
		             if (result.EndsWith("."))
	                 {
		                 result = result.Remove(result.Length-1,1);
	                 }
		             if (result.EndsWith(".jpeg"))
	                 {
		                 result = result.Remove(result.Length-4,4);
	                 }
		             if (result.EndsWith(".png"))
	                 {
		                 result = result.Remove(result.Length-3,3);
	                 }
		             if (result.EndsWith(".jpg"))
	                 {
		                 result = result.Remove(result.Length-3,3);
	                 }
		             if (result.EndsWith(".gif"))
	                 {
		                 result = result.Remove(result.Length-3,3);
	                 }
	            }
                else
	            {
		              return "";
	            }
                return result;
            } 
            if (parameter.ToString().Equals("desktop_menu_bool"))
            {
                v = SplitMenuItem(v)[0];
                // The inverse of menu_item_visibility but without the space, so both "x->" and "x
                // ->" are Collapsed.
                if (v.EndsWith("->"))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            } 
            if (parameter.ToString().Equals("desktop_overlay_bool"))
            {
                v = SplitMenuItem(v)[0];
                // Compares against the literal escaped text "&gt;", not a ">" character.
                if (v.EndsWith("&gt;"))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            } 
            if (parameter.ToString().Equals("button_text"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("*"))
                {
                    return "Visible Content Area";
                }
                return "Button";
            }
            // A first line ending in "<<" shows both this container and the choice container,
            // while "*<" shows only this one.
            if (parameter.ToString().Equals("screenshot_find_options_step_container_visibility"))
            {
                v = SplitMenuItem(v)[0];
                if (v.EndsWith("<<") || v.EndsWith("*<"))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
             if (parameter.ToString().Equals("screenshot_find_options_choice_container_visibility"))
            {
                v = SplitMenuItem(v)[0];
                // A first line ending in "*[" shows only the choice container.
                if (v.EndsWith("<<") || v.EndsWith("*["))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            if (parameter.ToString().Equals("screenshot_find_option_bool"))
            {
                // Returns the first sub-line ending in "}", with its last two characters cut off.
                // If it starts with "\n", that one leading character is cut.
                string[] vals = SplitMenuItem(v);
                string resultaat = string.Empty;
                if (vals.Length > 1)
	            {
		             for (int i = 1; i < vals.Length; i++)
	                 {
		                 if (vals[i].EndsWith("}"))
	                     {
                             if (vals[i].StartsWith("\n"))
	                         {
                                vals[i] = vals[i].Remove(0, 1);
	                         }
		                     // Example: "\nColor red }" becomes "Color red" once the newline and
		                     // the last two characters are cut.
		                     vals[i] = vals[i].Remove(vals[i].Length-2, 2);
		                     resultaat = vals[i];
		                     return resultaat;
	                     }
	                 }
	            }  
                return "";
            } 
            // Reached only when no parameter name above matched; it is returned as display text
            // rather than thrown.
            return "bad convertmethod";
		}

        /// <summary>
        /// Splitting only on '\r' leaves a leading '\n' on each later part when the text uses
        /// "\r\n" line endings, which the conversions above strip where it matters.
        /// </summary>
        private string[] SplitMenuItem(string item)
		{
			return item.Split('\r');
		}

		// ConvertBack is not implemented for a OneWay binding.
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
            return null; 
        }

		 
	}
}
