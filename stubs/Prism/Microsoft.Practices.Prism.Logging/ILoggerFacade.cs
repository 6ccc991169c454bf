// Stand-in for Prism 4's ILoggerFacade with its Category and Priority: the logger Prism's services write to.
namespace Microsoft.Practices.Prism.Logging
{
    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }
}
