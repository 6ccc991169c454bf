/*
 * Enumerations shared across the object model for anchoring, arrows, borders, control states,
 * editing modes, fonts, icon sizes, themes, project filters, shapes, sides and tabs. In Anchors,
 * Arrows, ControlStates, FontStyles, ProjectFilterType and Sides each member has its own bit, so
 * values can be OR-ed together and tested with HasFlag. BorderStyle, FeedBackModes, MetroTheme,
 * Shapes and TabOrientation number their members 0, 1, 2 in order and hold one choice at a time.
 * An alias reuses an existing value, so both names compare equal.
 */
using System;
namespace TeldeRex.ObjectModel
{
    [Flags]
    public enum Anchors
    {
        /// <summary>
        /// Each edge is its own bit, so an element pinned to two edges holds both of them: Top |
        /// Left is 9.
        /// </summary>
        Top=1,
        Right=2,
        Bottom=4,
        Left=8,
        // Compass names of the same edges.
        North = Top,
        East = Right,
        South = Bottom,
        West = Left,
    }

    [Flags]
    public enum Arrows
    {
        /// <summary>
        /// None is 1, not 0, so a field left at its default holds 0, which matches no member.
        /// </summary>
        None = 1,
        Left = 2,
        Right = 4,
        Double = 8,
        Default = 16,
        Hidden = 32,
        /// <summary>
        /// Both is Left | Right, that is 2 | 4 = 6.
        /// </summary>
        Both = Left | Right,
    }

    [Flags]
    public enum BorderStyle
    {
        /// <summary>
        /// Normal is 0, so a field that was never set reads as Normal.
        /// </summary>
        Normal,
        Dashed,
        Invisible,
        None,
        Sunken,
        Rounded,
        Wiered,
        HighlightLine
    }
    [Flags]
    public enum ControlStates
    {
        /// <summary>
        /// Each state is a separate bit, up to 1048576, so a control can be Focused and MouseOver
        /// at once: 2 | 128 = 130.
        /// </summary>
        Normal=1,
        Focused = 2,
        Selected =4,
        Pressed = 8,
        Disabled = 16,
        Enabled = 32,
        Checked = 64,
        MouseOver = 128,
        Default = 256,
        MouseDown = 512,
        Hover = 1024,
        Up = 2048,
        Pressed_Toggle = 4096,
        DefaultWithDividerLine = 8192,
        Hot = 16384,
        Enable = 32768,
        Disable = 65536,
        Unchecked = 131072,
        Mouse = 262144,
        Clicked = 524288,
        DisabledClicked = 1048576
    }
    public enum ControlStyleType { Sketch, WireFrame}

    public enum DesktopStyleType { Windows, Mac }
	
    [Flags]
    public enum FeedBackModes { View,Drawing,Erasing, AddComment, AddArrow,
        Link, HotSpot, ModeLockView,
        // Other names the editor uses for the same modes.
        None = View, DrawLine = Drawing, Erase = Erasing, Comment = AddComment, DrawArrow = AddArrow }

    [Flags]
    public enum FontStyles
    {
        Normal=1,
        Bold = 2,
        Italic= 4,
        Underline = 8 
    }

    [Flags]
    public enum IconSizes
    {
        Small = 16,
        Normal = 32,
        Big = 48,
        // The same sizes named by their width in pixels.
        Width16 = Small,
        Width32 = Normal
    }
	
	[Flags]
	public enum MetroTheme {Dark, Light}
	
	
    [Flags]
    public enum ProjectFilterType
    {
        /// <summary>
        /// All is 0, so HasFlag(All) is true for every value. Test for a platform with its own bit
        /// instead, as the ProjectType attributes do with Desktop | Web = 6.
        /// </summary>
        All=0,
        None=1,
        Desktop = 2,
        Web = 4,
        Mobile = 8,
        Tablet = 16,
        IOS = 32,
        Metro = 64,
        Android = 128

    }
   [Flags]  public enum Shapes
   { 
        Ellipse, 
        Rectangle,
        RoundedRectangle,
        Diamond,
        Star,
        Parallelogram,
        line,
        point,
        rectangle,
        textblock,
        llines,
        profile,
        ButtonControl,
        ListControl,
        PictureControl,
        TabBarControl,
        ToggleControl,
        ToolbarControl,
        // Other names of the same shapes.
        Circle = Ellipse,
        RoundRectangle = RoundedRectangle
    }
    [Flags]
    public enum Sides
    {
        Normal = 1,
        Left = 2,
        Right = 4,
        UnNormal = 8,
        // Zero: no side chosen yet.
        None = 0,
        Top = 16,
        Bottom = 32,
        East = 64,
        West = 128,
        All = 256,
        FrontTop = 512,
        FrontSide = 1024,
        Inside = 2048,
        Outside = 4096,
        ModelTopLeft = 8192,
        ModelTopRight = 16384,
        ModelBottomLeft = 32768,
        ModelBottomRight = 65536,
        NwUp = 131072,
        NeUp = 262144,
        SwDown = 524288,
        SeDown = 1048576
    }

    [Flags]
    public enum TabOrientation
    {
        Direct,
        Undirect,
        Horizontal,
        Up,
        Down,
        Left,
        Right
    }
}
