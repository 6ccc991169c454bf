/*
 * Defines a callback carrying a template's name, numeric category, description and private flag.
 */
namespace TeldeRex.LocalControls
{
    public delegate void ShareTemplateCompleteEventHandler(object sender, string templateName, int category, string templateDescription,bool isPrivate);
}
