// Stand-in for System.ServiceModel.Web.WebGetAttribute: marks a service contract operation that may be called with
// an HTTP GET. Only a marker here.
namespace System.ServiceModel.Web
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebGetAttribute : Attribute
    {
    }
}
