/*
 * Contract for uploading a named byte array asynchronously, which yields a string.
 */
using System.Threading.Tasks;

namespace TeldeRex.ObjectModel
{
    public interface IImageUploader
    {
        Task<string> Upload(string fileName, byte[] data);
    }
}
