// Stand-in for Silverlight's small System.Windows enums (layout, text and visibility settings).
namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    public enum TextAlignment
    {
        Center,
        Left,
        Right,
        Justify
    }

    public enum TextWrapping
    {
        Wrap = 2,
        NoWrap = 1
    }

    public enum TextTrimming
    {
        None,
        WordEllipsis
    }

    public enum FlowDirection
    {
        LeftToRight,
        RightToLeft
    }

    public enum InstallState
    {
        NotInstalled,
        Installing,
        Installed,
        InstallFailed
    }
}
