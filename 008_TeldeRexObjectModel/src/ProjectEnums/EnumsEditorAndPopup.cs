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
        Octos=8,
        // The kinds the views' AdornerType attributes name, as the handles their shapes take: horizontal
        // shapes resize in width, vertical ones in height, devices and icons keep their size.
        Base = Octos,
        Panel = Octos,
        Image = Octos,
        Img = Octos,
        Menu = None,
        Line = HDuos,
        DESIGN = VDuos,
        INFORMATION = HDuos,
        TEXT_BASIC = Octos,
        CONTROLS = Octos,
        DataGrid = Octos,
        DatePicker = HDuos,
        DigitalClock = Octos,
        NavigatorConstrained = HDuos,
        Selection = Octos,
        normal = Octos
    }

    public enum Alignment
    {
        Left,
        Top, 
        Right, 
        Center, 
        Bottom, 
        CenterHorizontal,
        CenterVertical,
        // Other names the editor uses: centre across (X), centre down (Y), centre both ways.
        Horizantal = CenterHorizontal,
        Horizontal = CenterHorizontal,
        Vertical = CenterVertical,
        MiddleVertical = Center
    }

    public enum ControlStyle { WireFrame, Sketch, iOS7, Default, MockupCreator }

    public enum GalleryOrderParameter { New, Popular, Random, Mine }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 is not a category.
    /// </summary>
    public enum GalleryTemplateCategory { All = 1, Mobile, WebPages, WebParts, Forums, Tabs, Bars, BlogLayouts, PortalLayouts }
    
    public enum InicializeAction
    {
        StartEditor, SartDashboard, LoadGalleryTemplate, LoadSharedProject,
        OpenProjectEditor, LoadSource, LoadTemplate, None
    }
    
    public enum MockupPages { Dashboard, Editor, None,
        MainPage, Home, DesktopDashboard, ProjectEditor, EditorMainPage, EditorMockupsPage, EditorPage }
  
    /// <summary>
    /// The result a sign-in popup returns to its caller.
    /// </summary>
    public enum SignInPopupResult { SignInSuccess, StartSignUp, ForgotPassword, StartGoogleAuth, Cancel, IsNotActivaited,
        // Other names the sign-in dialog and its caller use for the same results.
        SignInOk = SignInSuccess, TryLogin = SignInSuccess, SignUp = StartSignUp, RestorePassword = ForgotPassword,
        GoogleSignInOk = StartGoogleAuth, GoogleExternalPopup = StartGoogleAuth, UserIsNotActivated = IsNotActivaited }
}
