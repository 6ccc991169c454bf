/*
 * Keeps a context menu's child buttons styled like the menu and rebuilds them from the menu's text
 * value. The constructor restyles the existing items straight away. After that,
 * ControlPropertyChanged replaces Items when Value changes, and restyles every item after any
 * change that is not purely layout. UpdateButton copies the menu's colors and font settings to one
 * button and serves both paths. Buttons lists the item names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Big;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="ObjectModel.Big.ContextMenu"/>
	/// </summary>
	public class ContextMenuViewModel : UIBaseViewModel
	{
	    #region Fields 

		/// <summary>
		/// The control passed to the constructor, kept in its concrete type so Items and the style
		/// properties can be read and written directly.
		/// </summary>
		private ObjectModel.Big.ContextMenu control;
		private List<string> buttons = null;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextMenuViewModel"/> class.
		/// </summary>
		/// <param name="itemList"></param>
		public ContextMenuViewModel(ObjectModel.Big.ContextMenu itemList)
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
				// Built by GetButtons on the first read and reused for every later read.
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
			// This also runs after a Value change, so the newly built buttons are styled again;
			// moves, resizes and ControlType changes skip restyling.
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

			foreach (Button subControl in ((ItemList)Control).Items)
			{
                // Items named Constants.NewButton are left out of the list.
                if (subControl.Name.Equals(Constants.NewButton) == false)
				{
					result.Add(subControl.Name);
				}
			}

			return result;
		}

		private System.Collections.ObjectModel.Collection<ButtonBase> CreateButtonsFromControlValue(string value)
		{
			var result = new System.Collections.ObjectModel.Collection<ButtonBase>();
			// "A\rB" gives buttons A and B; an empty value still splits into one empty string, so
			// it yields one button with an empty name.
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
		/// Updates the child conrtols.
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
