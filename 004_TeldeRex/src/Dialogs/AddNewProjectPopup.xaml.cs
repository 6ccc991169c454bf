/*
 * Asks for a new project name and closes with OK or Cancel. The Add button and Enter both go
 * through AddNewProject, while the Cancel button and Escape close with Cancel through the base
 * DialogResult setter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeldeRex.LocalControls.Popups;

namespace TeldeRex.Dialogs
{
    public partial class AddNewProjectPopup : BasePopup
    {
        public AddNewProjectPopup()
        {
            InitializeComponent();
            Loaded += AddNewProjectPopupLoaded;
        }

        public string ProjectName { get { return newProjectName.Text; } }

        private void AddNewProjectPopupLoaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on load so the user can type the name without clicking the box first.
            newProjectName.Focus();
        }

        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            AddNewProject();
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = global::Common.DialogResult.Cancel;
        }

        private void LayoutRootKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    AddNewProject();
                    break;
                case Key.Escape:
                    DialogResult = global::Common.DialogResult.Cancel;
                    break;
            }
        }

        private void AddNewProject()
        {
            // An empty name leaves DialogResult unset, so the popup stays open. A name made only
            // of spaces still passes IsCorrectName.
            if (IsCorrectName(ProjectName))
            {
                DialogResult = global::Common.DialogResult.OK;
            }
        }

        private bool IsCorrectName(string projectName)
        {
            return !string.IsNullOrEmpty(projectName);
        }
    }
}
