namespace TeldeRex.Common
{
    /// <summary>
    /// perechislenie tipov vyravnivania  objektov na ploskosti
    /// </summary>
    public enum Alignment
    {
        //perechislenie tipov vyravnivania  objektov na ploskosti
        Left, Top, Right, Center, Bottom, CenterHorizontal, CenterVertical
    }

}
