/*
 * Code-behind for the alignment property view; its constructor only loads the XAML-defined
 * components.
 */
namespace TeldeRex.View.EditorView
{
    public partial class AlignmentPropertyView
    {
        public AlignmentPropertyView()
        {
            InitializeComponent();
        }
    }
}
