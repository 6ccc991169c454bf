/*
 * Contract for controls that carry an icon size and a string of icons.
 */
namespace TeldeRex.ObjectModel
{
    public interface IIconControl
    {
        IconSizes IconSize { get; set; }
        string Icons { get; set; }
    }
}
