/*
 * ContentControl subtype that adds no members or behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.Misc
{
    public class IPadScrolViewer : ContentControl
    {
        public IPadScrolViewer() : base()
        {
        }
    }
}
