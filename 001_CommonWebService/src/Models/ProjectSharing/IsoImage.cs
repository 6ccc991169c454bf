/*
 * Pairs a name with raw bytes and carries no logic.
 */
namespace CommonWebService.Models.ProjectSharing
{
    public class IsoImage
    {
        public string Name { get; set; }

        public byte[] Data { get; set; }
    }
}
