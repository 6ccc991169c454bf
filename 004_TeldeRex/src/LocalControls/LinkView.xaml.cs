namespace TeldeRex.LocalControls
{
    using System.Windows.Controls;

    public partial class LinkView : UserControl
    {
        /// <summary>
        /// A plain canvas host; it has no logic of its own.
        /// </summary>
        public LinkView()
        {
            this.InitializeComponent();
        }
    }
}
