/*
 * Mirrors the menu's colors and fonts onto its child buttons and rebuilds those buttons from the
 * menu's text value. The constructor styles the current items once. ControlPropertyChanged
 * rebuilds Items from Value when Value changes, then restyles all items unless only position, size
 * or ControlType changed. Both the rebuild and the restyle apply styling through UpdateButton.
 * Buttons exposes the names of the items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Mobile;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="IPadMenu"/>
	/// </summary>
	public class IPadMenuViewModel : UIBaseViewModel
	{
	    #region Fields 

		/// <summary>
		/// The constructor argument in its concrete type, so Items, Value and the style properties
		/// are reachable without casts.
		/// </summary>
		private IPadMenu control;
		private List<string> buttons = null;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="IPadMenuViewModel"/> class.
		/// </summary>
		/// <param name="itemList"></param>
		public IPadMenuViewModel(IPadMenu itemList)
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
				// The first read fills the list through GetButtons; later reads return the same
				// list.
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
			// Value is not in this list, so a Value change both rebuilds and restyles the items;
			// pure layout edits leave the buttons alone.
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
                // An item whose name equals Constants.NewButton is skipped.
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
			// Each '\r'-separated piece becomes one button, in order; an empty value yields a
			// single button with an empty name.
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
