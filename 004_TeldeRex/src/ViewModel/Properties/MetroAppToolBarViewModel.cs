/*
 * Styles a toolbar's child buttons with the toolbar's colors and font and regenerates them from
 * its text value. The constructor applies the styling to existing items immediately. When the
 * control reports a change, ControlPropertyChanged recreates Items from Value if Value changed,
 * and restyles all items unless the change was only to Left, Top, Width, Height or ControlType.
 * UpdateButton is the single place that copies style to a button. Buttons returns the item names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Metro;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="MetroAppToolBar"/>
	/// </summary>
	public class MetroAppToolBarViewModel : UIBaseViewModel
	{
	    #region Fields 

		/// <summary>
		/// The constructor argument in its concrete type, used for Items, Value and the color and
		/// font properties.
		/// </summary>
		private MetroAppToolBar control;
		private List<string> buttons = null;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="MetroAppToolBarViewModel"/> class.
		/// </summary>
		/// <param name="itemList"></param>
		public MetroAppToolBarViewModel(MetroAppToolBar itemList)
			: base(itemList)
		{
            LogUtils.LogInfo();
			control = itemList;

			UpdateChildConrtols();
		}

	    #endregion

	    #region Public Properties 

		/// <summary>
		/// Gets the buttons.
		/// </summary>
		/// <value>The buttons.</value>
		public List<string> Buttons
		{
			get
			{
				// Filled on the first read of Buttons by GetButtons and returned unchanged on
				// every later read.
				return buttons ?? (buttons = GetButtons());
			}
		}

	    #endregion

	    #region Overridden Methods 

		/// <summary>
		/// Overrides the UIControl method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Value")
			{
				control.Items = CreateButtonsFromControlValue(control.Value);
			}
			// After a Value change this runs too, so the buttons created above are styled twice;
			// layout-only changes do not restyle.
			if (e.PropertyName != "Left" &&
					 e.PropertyName != "Top" &&
					 e.PropertyName != "Width" &&
					 e.PropertyName != "Height" &&
					 e.PropertyName != "ControlType")
			{
				UpdateChildConrtols();
			}
		}

	    #endregion

	    #region Non-Public Methods 

		private List<string> GetButtons()
		{
			var result = new List<string>();

			foreach (Button button in ((ItemList)Control).Items)
			{
                // Names equal to Constants.NewButton are not added.
                if (button.Name.Equals(Constants.NewButton) == false)
				{
					result.Add(button.Name);
				}
			}

			return result;
		}

		private System.Collections.ObjectModel.Collection<ButtonBase> CreateButtonsFromControlValue(string value)
		{
			var result = new System.Collections.ObjectModel.Collection<ButtonBase>();
			// Splitting "Save\rOpen" gives two buttons named Save and Open; an empty string gives
			// one button with an empty name.
			var names = value.Split('\r');

			for (int i = 0; i < names.Length; i++)
			{
				var newButton = new Button() { Name = names[i] };
				UpdateButton(newButton);
				result.Add(newButton);
			}

			return result;
		}

		/// <summary>
		/// Updates the child controls.
		/// </summary>
		private void UpdateChildConrtols()
		{
			foreach (Button button in control.Items)
			{
				UpdateButton(button);
			}
		}

		/// <summary>
		/// Updates the button.
		/// </summary>
		/// <param name="button">The button.</param>
		private void UpdateButton(Button button)
		{
			button.Color = control.Color;
			button.BackColor = control.BackColor;
			button.FontSize = control.FontSize;
			button.FontStyle = control.FontStyle;
			button.FontFamily = control.FontFamily;
		}

	    #endregion
	}
}
