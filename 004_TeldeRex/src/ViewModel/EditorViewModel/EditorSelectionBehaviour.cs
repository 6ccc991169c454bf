namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// How the editor moves the selected controls between layers.
    /// </summary>
    public class EditorSelectionBehaviour
    {
        /// <summary>
        /// Layer moves as ScreenViewModel.Layer takes them.
        /// </summary>
        public static class LayerType
        {
            public const string Forward = "Forward";
            public const string Backward = "Backward";
        }
    }
}
