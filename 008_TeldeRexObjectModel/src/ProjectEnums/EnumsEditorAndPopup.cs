using System;

namespace TeldeRex.ObjectModel.ProjectEnums
{
    /// <summary>
    /// Values are the handle counts, except None, which is 0.
    /// </summary>
    public enum AdornerType
    {
        None,
        HDuos = 2,
        VDuos=4,
        Quatro=6,
        Octos=8
    }

    public enum Alignment
    {
        Left,
        Top, 
        Right, 
        Center, 
        Bottom, 
        CenterHorizontal,
        CenterVertical
    }

    public enum ControlStyle { WireFrame, Sketch }

    public enum GalleryOrderParameter { New, Popular, Random, Mine }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 is not a category.
    /// </summary>
    public enum GalleryTemplateCategory { All = 1, Mobile, WebPages, WebParts, Forums, Tabs, Bars, BlogLayouts, PortalLayouts }
    
    public enum InicializeAction
    {
        StartEditor, SartDashboard, LoadGalleryTemplate, LoadSharedProject
    }
    
    public enum MockupPages { Dashboard, Editor, None }
  
    /// <summary>
    /// The result a sign-in popup returns to its caller.
    /// </summary>
    public enum SignInPopupResult { SignInSuccess, StartSignUp, ForgotPassword, StartGoogleAuth, Cancel, IsNotActivaited }
}
