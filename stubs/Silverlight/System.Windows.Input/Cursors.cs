// Stand-in for Silverlight's Cursor and Cursors: named pointer shapes, nothing is shown.
namespace System.Windows.Input
{
    public sealed class Cursor
    {
        internal Cursor(string name)
        {
            Name = name;
        }

        private string Name { get; set; }

        public override string ToString() { return Name; }
    }

    public static class Cursors
    {
        private static readonly Cursor arrow = new Cursor("Arrow"), hand = new Cursor("Hand"), wait = new Cursor("Wait"), iBeam = new Cursor("IBeam"),
            sizeNS = new Cursor("SizeNS"), sizeWE = new Cursor("SizeWE"), none = new Cursor("None"), stylus = new Cursor("Stylus"),
            eraser = new Cursor("Eraser"), sizeNESW = new Cursor("SizeNESW"), sizeNWSE = new Cursor("SizeNWSE");

        public static Cursor Arrow { get { return arrow; } }
        public static Cursor Hand { get { return hand; } }
        public static Cursor Wait { get { return wait; } }
        public static Cursor IBeam { get { return iBeam; } }
        public static Cursor SizeNS { get { return sizeNS; } }
        public static Cursor SizeWE { get { return sizeWE; } }
        public static Cursor SizeNESW { get { return sizeNESW; } }
        public static Cursor SizeNWSE { get { return sizeNWSE; } }
        public static Cursor None { get { return none; } }
        public static Cursor Stylus { get { return stylus; } }
        public static Cursor Eraser { get { return eraser; } }
    }
}
