// Stand-in for Silverlight's ContentControl and UserControl: a single content object; an element content becomes a child.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, OnContentPropertyChanged));
        /// <summary>
        /// ContentTemplate has no change callback. Setting it after the control has joined the tree
        /// neither builds a presenter nor updates an existing one, while Silverlight's default
        /// template passes a new template on to its presenter.
        /// </summary>
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentControl), new PropertyMetadata(null));

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        protected virtual void OnContentChanged(object oldContent, object newContent)
        {
        }

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = (ContentControl)d;
            if (e.OldValue is UIElement) c.RemoveLogicalChild(e.OldValue);
            if (e.NewValue is UIElement) c.AddLogicalChild(e.NewValue);
            if (c.presenter != null) c.presenter.Content = e.NewValue is UIElement ? null : e.NewValue;
            c.OnContentChanged(e.OldValue, e.NewValue);
        }

        // The runtime's own templates are not here: a control without one shows a data content through its
        // ContentTemplate, as the ContentPresenter of the runtime's default template does.
        private ContentPresenter presenter;

        internal override void OnJoiningTree()
        {
            base.OnJoiningTree();
            if (TemplateRoot != null || ContentTemplate == null || presenter != null) return;
            presenter = new ContentPresenter { ContentTemplate = ContentTemplate, Content = Content is UIElement ? null : Content };
            AddVisualChild(presenter);
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                foreach (UIElement e in base.VisualChildren) yield return e;
                var content = Content as UIElement;
                if (content != null) yield return content;
                else if (presenter != null) yield return presenter;
            }
        }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, OnContentPropertyChanged));

        public UIElement Content { get { return (UIElement)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = (UserControl)d;
            if (e.OldValue != null) c.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null) c.AddLogicalChild(e.NewValue);
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                foreach (UIElement e in base.VisualChildren) yield return e;
                if (Content != null) yield return Content;
            }
        }
    }

    /// <summary>Shows a content object: an element content stays the owner's child; other content is built through ContentTemplate.</summary>
    [ContentProperty("Content")]
    public class ContentPresenter : FrameworkElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentPresenter), new PropertyMetadata(null, OnChanged));

        private UIElement built;

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var p = (ContentPresenter)d;
            if (p.built != null) p.RemoveVisualChild(p.built);
            p.built = null;
            object content = p.Content;
            // Element content builds nothing here, so the element is shown only as the owning
            // control's child, while Silverlight's ContentPresenter displays an element content
            // itself.
            if (content == null || content is UIElement) return;
            if (p.ContentTemplate != null)
            {
                // As Silverlight's presenter: the content is the presenter's DataContext, which the
                // template's root inherits unless it sets its own.
                p.DataContext = content;
                p.built = p.ContentTemplate.LoadContent() as FrameworkElement;
            }
            else
            {
                // With no template, a data content is shown as its ToString text in a TextBlock.
                // For example, the number 42 gives a TextBlock reading "42".
                p.built = new TextBlock { Text = content.ToString() };
            }
            p.AddVisualChild(p.built);
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                if (built != null) yield return built;
            }
        }
    }
}
