namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    /// <summary>
    /// Cover flow of images; its images are chosen in the image collection window, so it takes the
    /// Image adorner type.
    /// </summary>
    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class CoverFlowView : UIBaseView
    {
        public CoverFlowView()
        {
            this.DefaultStyleKey = typeof(CoverFlowView);
        }
    }
}
