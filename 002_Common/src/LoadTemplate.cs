/*
 * Holds one project template string shared process-wide; the setter stores it without any check.
 */
namespace Common
{
    public static class LoadTemplate
    {
        private static string _projectTemplate;

        public static string ProjectTemplate
        {
            get { return _projectTemplate; }
            set
            {
                _projectTemplate = value;
            }
        }
    }
}
