/*
 * Single-choice enumerations for the kind of editor and the kind of project; the first member of
 * each is 0.
 */
namespace TeldeRex.ObjectModel
{
    public enum EditorType { None, Simple, RichEditor, Numeric, Value }
    
    public enum ProjectType { Default, Desktop, Web, Mobile, Tablet }
}
