/*
 * Lets the user enter an email address and choose whether to update the current project, then
 * passes both to the subscribed handler and closes with a true result. An invalid address shows
 * the InvalidEmail message instead, which is hidden again when the field regains focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;

namespace TeldeRex.Dialogs
{
	public delegate void SaveInWebEventHendler(object sender, string email,bool update);
	public partial class SaveInWebDialog : ChildWindow
	{
		public SaveInWebEventHendler SaveInWebEventHendler;

		public SaveInWebDialog(String title, String message, Boolean isTemplate)
		{
			InitializeComponent();

			this.Title = title;
			this.messagebloc.Text = message;
			if (isTemplate)
			{
				SaveType.Visibility = Visibility.Visible;
				MailInformation.Visibility = Visibility.Visible;
			}
			else
			{
				SaveType.Visibility = Visibility.Collapsed;
				MailInformation.Visibility = Visibility.Visible;
			}
		}


		private void ButtonSendClick(object sender, RoutedEventArgs e)
		{
			// The input is accepted when the field is empty with updatecurent checked, or when it
			// holds an address that matches the pattern.
			if ((string.IsNullOrEmpty(this.Email.Text)&& (updatecurent.IsChecked==true)) || (!string.IsNullOrEmpty(this.Email.Text) && IsValidEmailAddress(this.Email.Text)))
			{
				if (SaveInWebEventHendler != null)
					SaveInWebEventHendler(this, this.Email.Text,(updatecurent.IsChecked==true));
				this.DialogResult = true;
			}
			else
			{
				this.InvalidEmail.Visibility = System.Windows.Visibility.Visible;
			}
		}

		private static bool IsValidEmailAddress(string email)
		{
			return (email != null && Regex.IsMatch(email, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$"));
		}

		private void EmailGotFocus(object sender, RoutedEventArgs e)
		{
			this.InvalidEmail.Visibility = System.Windows.Visibility.Collapsed;
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void UpdatecurentChecked(object sender, RoutedEventArgs e)
		{
			// Shows the mail field only while createNew is checked, and does nothing if either
			// control is still null.
			if (createNew != null && MailInformation!=null)
				MailInformation.Visibility = (createNew.IsChecked == true ? Visibility.Visible : Visibility.Collapsed);
		}
	}
}
