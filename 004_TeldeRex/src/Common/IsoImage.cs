/*
 * Holds one isolated-storage file as a plain mutable pair of its file name and its full byte
 * content.
 */
namespace TeldeRex.Common
{
    public class IsoImage
    {
        private string name;
        private byte[] data;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public byte[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        } 
    }
}
