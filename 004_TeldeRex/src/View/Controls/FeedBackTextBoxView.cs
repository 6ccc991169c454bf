/*
 * A templated comment-entry control that pulls a text box and two clickable text labels out of its
 * control template. Clicking a label raises AddComment or CloseComment, and each label dims while
 * the pointer is over it. Text and the label setters write straight into template parts, so they
 * need OnApplyTemplate to have run first. Ready is raised at the end of OnApplyTemplate to signal
 * that point.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.Serialization;
using System;
using System.Windows.Input;

namespace TeldeRex.View.Controls
{
    public class FeedBackTextBoxView : Control
    {
        #region Variables

        /// <summary>
        /// Template part holding the comment text; it stays null until OnApplyTemplate runs.
        /// </summary>
        private TextBox textControl;

        #endregion

        #region Events

        public event EventHandler AddComment;
        public event EventHandler CloseComment;
        public event EventHandler Ready;

        #endregion

        #region Properties

        [DataMember(Name = "txt", EmitDefaultValue = false)]
        public string Text { get { return textControl.Text; } set { textControl.Text = value; } }

        private TextBlock addButtonText;
        /// <summary>
        /// Before the template is applied, the getter falls back to "Add"; the setter has no such
        /// fallback and needs the template part.
        /// </summary>
        public string AddButtonText { get { return addButtonText == null ? "Add" : addButtonText.Text; } set { addButtonText.Text = value; } }

        private TextBlock closeButtonText;
        public string CloseButtonText { get { return closeButtonText == null ? "Cancel" : closeButtonText.Text; } set { closeButtonText.Text = value; } }

        #endregion

        public FeedBackTextBoxView()
        {
            // Makes the control use the default style keyed to its own type, which supplies the
            // named template parts looked up below.
            DefaultStyleKey = typeof(FeedBackTextBoxView);
        }

        #region Public methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            textControl = GetTemplateChild("MainFullTextTextBox") as TextBox;
            addButtonText = GetTemplateChild("AddButtonText") as TextBlock;
            closeButtonText = GetTemplateChild("CancelButtonText") as TextBlock;

            addButtonText.MouseLeftButtonDown += OnAddBehaviorMouseLeftButtonDown;
            closeButtonText.MouseLeftButtonDown += OnCloseButtonMouseLeftButtonDown;

            addButtonText.MouseEnter += AddLostMouseCapture;
            addButtonText.MouseLeave += AddMouseEnter;

            closeButtonText.MouseEnter += AddLostMouseCapture;
            closeButtonText.MouseLeave += AddMouseEnter;

            // Raised with a null sender and null args, so handlers cannot rely on either.
            if (Ready != null)
                Ready(null, null);
        }

        /// <summary>
        /// Attached to MouseEnter, so a label drops to half opacity while the pointer is over it.
        /// </summary>
        void AddLostMouseCapture(object sender, MouseEventArgs e)
        {
            var textBlock = sender as TextBlock;
            var addColor = textBlock.Foreground.Opacity = 0.5;
        }

        /// <summary>
        /// Attached to MouseLeave; restores full opacity.
        /// </summary>
        void AddMouseEnter(object sender, MouseEventArgs e)
        {
            var textBlock = sender as TextBlock;
            var addColor = textBlock.Foreground.Opacity = 1;
        }

        void OnAddBehaviorMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (AddComment != null) AddComment(this, e);
            // Marks the click handled so it does not bubble further, then resets opacity because
            // the label is still in its dimmed hover state.
            e.Handled = true;

            (sender as TextBlock).Foreground.Opacity = 1;
        }

        void OnCloseButtonMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (CloseComment != null) CloseComment(this, e);
            e.Handled = true;

            (sender as TextBlock).Foreground.Opacity = 1;
        }

        #endregion
    }
}
