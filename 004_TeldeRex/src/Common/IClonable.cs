namespace TeldeRex.Common
{
    /// <summary>
    /// interfeis dlia klonirovania objektov
    /// </summary>
    public interface IClonable
    {
        // interfeis dlia klonirovania objektov
     	object Clone();
    }
}
