/*
 * Displays a message with a title and OK and Cancel buttons. It sizes its layout from the message
 * length at construction and, once more, from the rendered text height. Either button closes the
 * popup with its result through the base DialogResult setter, and the four-argument constructor
 * can hide either button.
 */
using System.Windows;
using Common;
using TeldeRex.LocalControls.Popups;

namespace TeldeRex.Dialogs
{
    public partial class NotificationChildWindow : BasePopup
    {
        private const int DisplayCharecterCount = 35;
        private const double DefaultTitleHeight = 20;
        private double _defaultScrollerHeight = 40;

        public NotificationChildWindow(string message, string title)
        {
            InitializeComponent();

            // Estimates the extra height as 20 per 35 characters, but only half of it is added.
            // For example, a 70-character message gives 40 and grows height and width by 20 each.
            double heightErrorMessage = (message.Length / (double)DisplayCharecterCount) * DefaultTitleHeight;

            LayoutRoot.Height += heightErrorMessage - (heightErrorMessage / 2);
            LayoutRoot.Width += heightErrorMessage - (heightErrorMessage / 2);

            MessageTextBlock.Text = message;
            TitleTextBlock.Text = title;
        }

        /// <summary>
        /// The two flags choose which of the OK and Cancel buttons are shown.
        /// </summary>
        public NotificationChildWindow(string message, string title, bool isOkButtonVisible, bool isCancelButtonVisible)
            : this(message, title)
        {
            OKButton.Visibility = isOkButtonVisible ? Visibility.Visible : Visibility.Collapsed;
            CancelButton.Visibility = isCancelButtonVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        void NotificationChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MessageTextBlock.SizeChanged += MessageTextBlock_SizeChanged;
        }
     
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void MessageTextBlock_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Unsubscribing first makes the adjustment run only on the first size change, so the
            // growth below cannot repeat.
            MessageTextBlock.SizeChanged -= MessageTextBlock_SizeChanged;

            if (e.NewSize.Height > _defaultScrollerHeight)
            {
                // Unlike the constructor, this adds the whole overflow over the threshold, and
                // UpdateLayout then applies the new size at once.
                double height = e.NewSize.Height - _defaultScrollerHeight;
                LayoutRoot.Height += height;
                LayoutRoot.Width += height;
                _defaultScrollerHeight += height;
                UpdateLayout();
            }
        }
    }
}
