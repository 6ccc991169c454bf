 
/*
 * Lists the preview image sizes. None comes last, so a default-initialized value is Small, not
 * None.
 */
namespace TeldeRex.RIA.Services.Web
{
    public enum PreviewImageSize
    {
        Small,
        Medium,
        Large,
        None
    }
}
