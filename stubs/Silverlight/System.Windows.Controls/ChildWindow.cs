// Stand-in for the SDK's ChildWindow: Show puts the window in a Popup over the page (VisualTreeHelper.GetOpenPopups finds it),
// setting DialogResult or Close closes it (Closing may cancel), Closed follows. Without a template of its own it has the
// default template's close button (HasCloseButton). Nothing is drawn.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(ChildWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty HasCloseButtonProperty = DependencyProperty.Register("HasCloseButton", typeof(bool), typeof(ChildWindow), new PropertyMetadata(true));
        public static readonly DependencyProperty OverlayBrushProperty = DependencyProperty.Register("OverlayBrush", typeof(Brush), typeof(ChildWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty OverlayOpacityProperty = DependencyProperty.Register("OverlayOpacity", typeof(double), typeof(ChildWindow), new PropertyMetadata(1.0));

        private Popup popup;
        private bool? dialogResult;
        private Button closeButton;

        public object Title { get { return GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public bool HasCloseButton { get { return (bool)GetValue(HasCloseButtonProperty); } set { SetValue(HasCloseButtonProperty, value); } }
        public Brush OverlayBrush { get { return (Brush)GetValue(OverlayBrushProperty); } set { SetValue(OverlayBrushProperty, value); } }
        public double OverlayOpacity { get { return (double)GetValue(OverlayOpacityProperty); } set { SetValue(OverlayOpacityProperty, value); } }

        /// <summary>Setting a value closes the window (as in Silverlight).</summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                if (dialogResult == value && popup == null) return;
                dialogResult = value;
                Close();
            }
        }

        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler Closed;

        public void Show()
        {
            if (popup != null) return;
            popup = new Popup { Child = this };
            // The page below stays enabled in this stub, while the SDK's ChildWindow disables the
            // application's root visual until the window closes.
            popup.IsOpen = true;
            OnOpened();
        }

        public void Close()
        {
            if (popup == null) return;
            var args = new CancelEventArgs();
            OnClosing(args);
            if (args.Cancel)
            {
                dialogResult = null;
                return;
            }
            Popup p = popup;
            popup = null;
            p.IsOpen = false;
            p.Child = null;
            LeaveTree();
            OnClosed(EventArgs.Empty);
        }

        internal override void OnJoiningTree()
        {
            base.OnJoiningTree();
            if (TemplateRoot != null || closeButton != null) return;
            // As the title bar's close button of the runtime's default template: it cancels the window.
            closeButton = new Button { Name = "CloseButton", Content = "X" };
            closeButton.Click += (sender, e) => DialogResult = false;
            AddVisualChild(closeButton);
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                foreach (UIElement e in base.VisualChildren) yield return e;
                if (closeButton != null && HasCloseButton) yield return closeButton;
            }
        }

        protected virtual void OnOpened()
        {
        }

        protected virtual void OnClosing(CancelEventArgs e)
        {
            if (Closing != null) Closing(this, e);
        }

        protected virtual void OnClosed(EventArgs e)
        {
            if (Closed != null) Closed(this, e);
        }
    }
}
