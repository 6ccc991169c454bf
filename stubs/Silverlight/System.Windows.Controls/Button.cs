// Stand-in for Silverlight's Button, HyperlinkButton (navigation recorded by the page), CheckBox and RadioButton (group unchecking).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class Button : ButtonBase
    {
    }

    public class HyperlinkButton : ButtonBase
    {
        public static readonly DependencyProperty NavigateUriProperty = DependencyProperty.Register("NavigateUri", typeof(Uri), typeof(HyperlinkButton), new PropertyMetadata(null));
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.Register("TargetName", typeof(string), typeof(HyperlinkButton), new PropertyMetadata(""));

        public Uri NavigateUri { get { return (Uri)GetValue(NavigateUriProperty); } set { SetValue(NavigateUriProperty, value); } }
        public string TargetName { get { return (string)GetValue(TargetNameProperty); } set { SetValue(TargetNameProperty, value); } }

        /// <summary>Raises Click, then asks the page to navigate (recorded by the stand-in's HtmlPage, not executed).</summary>
        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null && NavigateUri.IsAbsoluteUri) HtmlPage.Window.Navigate(NavigateUri, TargetName);
        }
    }

    public class CheckBox : ToggleButton
    {
    }

    public class RadioButton : ToggleButton
    {
        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName", typeof(string), typeof(RadioButton), new PropertyMetadata(null));

        private static readonly List<WeakReference> all = new List<WeakReference>();

        public RadioButton()
        {
            lock (all) all.Add(new WeakReference(this));
        }

        public string GroupName { get { return (string)GetValue(GroupNameProperty); } set { SetValue(GroupNameProperty, value); } }

        protected internal override void OnToggle()
        {
            IsChecked = true;
        }

        /// <summary>Checking one button unchecks the others of its group (same GroupName, or no name and the same parent).</summary>
        protected override void OnChecked(RoutedEventArgs e)
        {
            List<RadioButton> others = new List<RadioButton>();
            lock (all)
            {
                all.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in all)
                {
                    var r = w.Target as RadioButton;
                    if (r == null || r == this || r.IsChecked != true) continue;
                    bool same = string.IsNullOrEmpty(GroupName) ? string.IsNullOrEmpty(r.GroupName) && r.Parent == Parent && Parent != null : r.GroupName == GroupName;
                    if (same) others.Add(r);
                }
            }
            foreach (RadioButton r in others) r.IsChecked = false;
            base.OnChecked(e);
        }
    }
}
