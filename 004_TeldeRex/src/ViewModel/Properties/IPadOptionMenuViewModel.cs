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
	/// ViewModel for <see cref="IPadOptionMenu"/>
	/// </summary>
	public class IPadOptionMenuViewModel : UIBaseViewModel
	{
		#region Fields

		IPadOptionMenu control;
		System.Collections.Generic.List<string> buttons = null;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="IPadOptionMenuViewModel"/> class.
		/// </summary>
		/// <param name="iPadOptionMenu"></param>
		public IPadOptionMenuViewModel(IPadOptionMenu iPadOptionMenu)
			: base(iPadOptionMenu)
		{
            LogUtils.LogInfo();
			control = iPadOptionMenu;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the buttons new.
		/// </summary>
		/// <value>The buttons new.</value>
		public System.Collections.Generic.List<string> ButtonsNew
		{
			get
			{
				if (buttons == null)
				{
					// Built on first access from the current items and not refreshed afterwards.
					buttons = GetControlPanelItemsList();
				}

				return buttons;
			}
		}

		#endregion

		#region Overridden Methods
		/// <summary>
		/// Handles the control propertyChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Value")
			{
				// Rebuilt buttons are not styled here, unlike the other menus, and autosize is
				// turned back on so the menu fits the new list.
				control.Items = CreateButtonsFromControlValue(control.Value);
				control.AutoSize = true;
			}
            if (e.PropertyName == "ImageResourceKey")
			{
                // NaN height lets the menu size itself to the new image.
                control.Height = double.NaN;
			}
		}
		#endregion

		#region Non-Public Methods

		/// <summary>
		/// Gets the control panel items list.
		/// </summary>
		/// <returns></returns>
		private System.Collections.Generic.List<string> GetControlPanelItemsList()
		{
			var result = new System.Collections.Generic.List<string>();

			// Assumes Control is a TreeView whose items are all Button; unlike the other menus,
			// NewButton is not filtered out.
			foreach (Button mySelectedItem in ((TreeView)Control).Items)
			{
				result.Add(mySelectedItem.Name);
			}

			return result;
		}

		private System.Collections.ObjectModel.Collection<ButtonBase> CreateButtonsFromControlValue(string value)
		{
			var result = new System.Collections.ObjectModel.Collection<ButtonBase>();
			// Carriage-return split; an empty Value gives one unnamed button.
			var names = value.Split('\r');

			foreach (var name in names)
			{
				var newButton = new Button() { Name = name };
				result.Add(newButton);
			}

			return result;
		}

        #endregion
    }
}
