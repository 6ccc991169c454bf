/*
 * Requires implementers to expose a WPF TextBlock label and a PropertyItem, both read-only.
 */
namespace TeldeRex.ValueEditors
{
    using System.Windows;
    using System.Windows.Controls;

    public interface IPropertyValueEditor
    {
        TextBlock Label { get; }
        PropertyItem Property { get; }
    }
}
