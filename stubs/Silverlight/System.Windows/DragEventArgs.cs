// Stand-in for Silverlight's drag-and-drop data: DragEventArgs, IDataObject and DataFormats.
using System.Collections.Generic;
using System.Windows.Input;

namespace System.Windows
{
    public interface IDataObject
    {
        object GetData(string format);

        string[] GetFormats();

        bool GetDataPresent(string format);

        void SetData(string format, object data);
    }

    public static class DataFormats
    {
        public static readonly string FileDrop = "FileDrop";
    }

    public sealed class DragEventArgs : MouseEventArgs
    {
        public DragEventArgs(IDataObject data, Point position) : base(position)
        {
            Data = data;
        }

        public IDataObject Data { get; private set; }
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);
}
