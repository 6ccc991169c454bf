/*
 * A tooltip control meant for placement on a Canvas that shows a message and sets its own Canvas
 * position. The message is wrapped in a TextBlock with a 10-unit margin inside the MessageBox
 * element. Setting ParentSize places the control from the stored FloatPosition and Anchor, so both
 * must be set before ParentSize. Any mouse movement over the message restarts a storyboard.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using TeldeRex.ObjectModel;

namespace TeldeRex.LocalControls
{
	public partial class HelpToolTip : UserControl
	{
		public HelpToolTip()
		{
			InitializeComponent();
		}

        public HelpToolTip(string message) : this()
        {
            Message = message;
        }

        public string Message
        {
            get
            {
                // Content is a TextBlock after the setter runs, but may be a plain string if set
                // elsewhere. Any other content type gives null.
                var textBlock = MessageBox.Content as TextBlock;
                return textBlock != null ? textBlock.Text : MessageBox.Content as string;
            }
            // Each assignment builds a new TextBlock rather than editing the old one's Text.
            set { MessageBox.Content = new TextBlock {Text = value, Margin = new Thickness(10)}; }
        }

        public Point Position
        {
            // These are the Canvas attached properties, so the position only takes effect when the
            // control's parent is a Canvas.
            get { return new Point(Canvas.GetLeft(this), Canvas.GetTop(this)); }
            set
            {
                Canvas.SetLeft(this, value.X);
                Canvas.SetTop(this, value.Y);
            }
        }

        public Size ParentSize
        {
            set
            {
                // Top and Left flags pick the edge FloatPosition is measured from. Without Left,
                // X is measured back from the right edge: FloatPosition (20,15) in a 300x200
                // parent with only Top set gives (280,15).
                var top = (Anchor & Anchors.Top) == Anchors.Top;
                var left = (Anchor & Anchors.Left) == Anchors.Left;
                var s = new Point(
                    (left ? FloatPosition.X : -FloatPosition.X) + (left ? 0 : value.Width),
                    (top ? FloatPosition.Y : -FloatPosition.Y) + (top ? 0 : value.Height)
                    );
                // The control is moved once per assignment. A later resize does not move it unless
                // ParentSize is set again.
                Position = s;
            }
        }

        private bool _IsPositionAbsolute;

        public bool IsPositionAbsolute
        {
            get { return _IsPositionAbsolute; }
            set { _IsPositionAbsolute = value; }
        }

        private Point _FloatPosition;

        public Point FloatPosition
        {
            get { return _FloatPosition; }
            set { _FloatPosition = value; }
        }

        private Anchors _Anchor;

        public Anchors Anchor
        {
            get { return _Anchor; }
            set { _Anchor = value; }
        }

        public Point AnchorPoint
        {
            set
            {
                // Passed straight to the MessageBox element; this control keeps no copy.
                MessageBox.AnchorPoint = value;
            }
        }

        private void MessageBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Fires on every move event, so the storyboard is restarted repeatedly while the
            // pointer keeps moving.
            MouseMovingAnimation.Begin();
        }
	}
}
