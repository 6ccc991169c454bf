/*
 * Declares a callback type that receives a sender and an imagePath string.
 */
namespace TeldeRex.Common.DataBase
{
    public delegate void UploadComplitedEvent(object sender, string imagePath);
}
