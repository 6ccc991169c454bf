using System;
namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Members are single bits, so values combine, for example Top|Left = 9.
    /// </summary>
    [Flags]
    public enum Anchors
    {
        Top=1,
        Right=2,
        Bottom=4,
        Left=8,
    }

    [Flags]
    public enum Arrows
    {
        /// <summary>
        /// None is a bit (1) rather than 0, so it can be combined with the others.
        /// </summary>
        None = 1,
        Left = 2,
        Right = 4,
        Double = 8,
    }

    /// <summary>
    /// Values are 0, 1, 2. They are not distinct bits, so Dashed|Invisible equals 3 and matches no
    /// member.
    /// </summary>
    [Flags]
    public enum BorderStyle
    {
        Normal,
        Dashed,
        Invisible
    }
    [Flags]
    public enum ControlStates
    {
        Normal=1,
        Focused = 2,
        Selected =4,
        Pressed = 8,
        Disabled = 16
    }
    public enum ControlStyleType { Sketch, WireFrame}

    public enum DesktopStyleType { Windows, Mac }
	
    /// <summary>
    /// Values run 0 to 4 and are not bits, so combinations collide, for example Drawing|Erasing
    /// equals AddComment.
    /// </summary>
    [Flags]
    public enum FeedBackModes { View,Drawing,Erasing, AddComment, AddArrow }

    [Flags]
    public enum FontStyles
    {
        Normal=1,
        Bold = 2,
        Italic= 4,
        Underline = 8 
    }

    /// <summary>
    /// Values are pixel sizes, not bits. Small|Normal gives 48, the same as Big.
    /// </summary>
    [Flags]
    public enum IconSizes
    {
        Small = 16,
        Normal = 32,
        Big = 48
    }
	
	[Flags]
	public enum MetroTheme {Dark, Light}
	
	
    [Flags]
    public enum ProjectFilterType
    {
        /// <summary>
        /// All is 0, so testing a flag against All always fails. Desktop|Web is 6.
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
   /// <summary>
   /// Values run 0 to 5 despite [Flags], so treat them as single choices only.
   /// </summary>
   [Flags]  public enum Shapes
   { 
        Ellipse, 
        Rectangle,
        RoundedRectangle,
        Diamond,
        Star,
        Parallelogram
    }
    [Flags]
    public enum Sides
    {
        Normal = 1,
        Left = 2,
        Right = 4,
        UnNormal = 8
    }

    [Flags]
    public enum TabOrientation
    {
        Direct,
        Undirect
    }
}
