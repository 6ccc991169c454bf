namespace TeldeRex.LocalControls
{
    using System.Windows.Controls;
    using TeldeRex.ViewModel.EditorViewModel;

    public partial class LinkView : UserControl
    {
        /// <summary>
        /// A plain canvas host; its one handler writes a chosen template screen.
        /// </summary>
        public LinkView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The template list is made again for each selected screen, so only a screen chosen in it becomes the
        /// selected screen's template; the list clearing its selection when it is replaced changes no screen.
        /// </summary>
        private void TemplateLinkSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var screen = ((ScreensViewModel)this.DataContext).SelectedItem;
            if (this.TemplateLink.SelectedValue != null && !Equals(this.TemplateLink.SelectedValue, screen.LinkID))
            {
                screen.LinkID = (string)this.TemplateLink.SelectedValue;
            }
        }
    }
}
