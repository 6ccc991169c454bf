namespace TeldeRex.Converters {
	using System;
	using System.Windows;
	using System.Windows.Data;

	using TeldeRex.ObjectModel;

	/// <summary>
	/// The side to opacity converter.
	/// </summary>
	public class SideToOpacityConverter : IValueConverter {
		/// <summary>
		/// The convert.
		/// </summary>
		/// <param name="value">
		/// The value.
		/// </param>
		/// <param name="targetType">
		/// The target type.
		/// </param>
		/// <param name="parameter">
		/// The parameter.
		/// </param>
		/// <param name="culture">
		/// The culture.
		/// </param>
		/// <returns>
		/// </returns>
		public System.Object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            //プロパティ項目７１ start
            if (value != null)
            {
                // Returns opacity 1 when the bound side matches the side named in the parameter,
                // otherwise 0, so only the chosen side's marker is visible.
                if ((int) value == (int) Sides.FrontTop &&parameter.ToString().Equals("FrontTop"))
                {
                    return 1;
                }

                if ((Sides) value == Sides.FrontSide && parameter.ToString().Equals("FrontSide"))
                {
                    return 1;
                }

                if ((Sides) value == Sides.Inside && parameter.ToString().Equals("Inside"))
                {
                    return 1;
                }

                if ((Sides) value == Sides.Outside && parameter.ToString().Equals("Outside"))
                {
                    return 1;
                }

                // Side shares the FrontTop value, and InSide and OutSide are alternate spellings
                // of Inside and Outside; parameter names are compared case-sensitively.
                if ((int) value == (int) Sides.FrontTop && parameter.ToString().Equals("Side"))
                {
                    return 1;
                }

                if ((Sides) value == Sides.Inside && parameter.ToString().Equals("InSide"))
                {
                    return 1;
                }

                if ((Sides) value == Sides.Outside && parameter.ToString().Equals("OutSide"))
                {
                    return 1;
                }
            }
            //プロパティ項目７１ end
            return 0;
		}
		/// <summary>
		/// The convert back.
		/// </summary>
		/// <param name="value">
		/// The value.
		/// </param>
		/// <param name="targetType">
		/// The target type.
		/// </param>
		/// <param name="parameter">
		/// The parameter.
		/// </param>
		/// <param name="culture">
		/// The culture.
		/// </param>
		/// <returns>
		/// </returns>
		/// <exception cref="NotSupportedException">
		/// </exception>
		public System.Object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
	}

	/// <summary>
	/// The IPadTextItemListConverter.
	/// </summary>
	public class IPadTextItemListConverter : IValueConverter {
		/// <summary>
		/// The convert.
		/// </summary>
		/// <param name="value">
		/// The value.
		/// </param>
		/// <param name="targetType">
		/// The target type.
		/// </param>
		/// <param name="parameter">
		/// The parameter.
		/// </param>
		/// <param name="culture">
		/// The culture.
		/// </param>
		/// <returns>
		/// The object.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            //アイテム67 start
            String ret = "";
			// Values are expected as words separated by spaces with a number as the final word;
			// the parameter picks which part to show.
			if (parameter.ToString().Equals("ItemName")) {
				ret = "";
				// Itemのnameを取る
				String[] param = value.ToString().Split(' ');
				// ItemName drops only the last word. For "Menu Item 3" it gives "Menu Item".
				for (int i = 0; i < param.Length - 2; i++) {
					ret += param[i] + " ";
				}
				ret += param[param.Length - 2];
			}
			else if (parameter.ToString().Equals("ItemNumber")) {
				String[] param = value.ToString().Split(' ');
				// ItemNumber parses the final word and maps 1 to 15 to circled digits; any other
				// number gives an empty string.
				int count = System.Convert.ToInt32(param[param.Length - 1]);
				switch (count) {
				    case 1:
				        ret = "①";
				        break;
				    case 2:
				        ret = "②";
				        break;
				    case 3:
				        ret = "③";
				        break;
				    case 4:
				        ret = "④";
				        break;
				    case 5:
				        ret = "⑤";
				        break;
				    case 6:
				        ret = "⑥";
				        break;
				    case 7:
				        ret = "⑦";
				        break;
				    case 8:
				        ret = "⑧";
				        break;
				    case 9:
				        ret = "⑨";
				        break;
				    case 10:
				        ret = "⑩";
				        break;
				    case 11:
				        ret = "⑪";
				        break;
				    case 12:
				        ret = "⑫";
				        break;
				    case 13:
				        ret = "⑬";
				        break;
				    case 14:
				        ret = "⑭";
				        break;
				    case 15:
				        ret = "⑮";
				        break;
				    default:
				        break;
				}

			}
//アイテム67 end
			return ret;
		}
		/// <summary>
		/// The convert back.
		/// </summary>
		/// <param name="value">
		/// The value.
		/// </param>
		/// <param name="targetType">
		/// The target type.
		/// </param>
		/// <param name="parameter">
		/// The parameter.
		/// </param>
		/// <param name="culture">
		/// The culture.
		/// </param>
		/// <returns>
		/// </returns>
		public System.Object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { return null; }
	}
}
