/*
 * A popup view for picking an icon, bound to either a ChildWindowIconValueEditor or its
 * IconSelectorChildWindow. Show publishes the view through Messenger's ShowPopupEvent. Close runs
 * Closing, then publishes ClosePopupEvent, then runs Closed, and each callback gets the stored
 * dialog result. OK and Cancel set DialogResult, which stores the value and closes. The close
 * button closes without touching the result, so it reports whatever was last set, which is false
 * if nothing set it.
 */
using TeldeRex.ValueEditors;
using Common.Communication;
using Common.Communication.MessegeEvent;
using System.Windows.Controls;
using System;
using System.Windows;

namespace TeldeRex.ValueEditorView
{
    public partial class IconValueEditorView : UserControl
    {
        public IconValueEditorView(ChildWindowIconValueEditor datacontext)
        {
            InitializeComponent();
            DataContext = datacontext;

        }
        public IconValueEditorView(ChildWindowIconValueEditor.IconSelectorChildWindow datacontext)
        {
            InitializeComponent();
            DataContext = datacontext;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private bool _dialogResult;
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting the property closes the popup right away, so any assignment, including false
        /// from Cancel, ends the dialog.
        /// </summary>
        public bool DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                Close();
            }
        }
        public void Show()
        {
            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }
        private void CloseClickHandler()
        {
            if (Closing != null)
                Closing(this, _dialogResult);
        }
        /// <summary>
        /// Closing sees the result before the popup is removed, and Closed sees it after; either
        /// callback may be null.
        /// </summary>
        public void Close()
        {
            CloseClickHandler();
            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);
            if (Closed != null)
            {
                Closed(this, _dialogResult);
            }
        }
    }
}
