// Stand-in for Silverlight's templates (FrameworkTemplate, DataTemplate, ItemsPanelTemplate): XAML kept from the load, built anew by LoadContent.
using System.Windows.Markup;

namespace System.Windows
{
    public abstract class FrameworkTemplate : DependencyObject
    {
        /// <summary>The template's XAML as the loader found it.</summary>
        internal XamlTemplateContent Content { get; set; }

        /// <summary>Builds a new copy of the template's tree; templatedParent receives TemplateBindings.</summary>
        internal DependencyObject Build(DependencyObject templatedParent)
        {
            return Content == null ? null : Content.Build(templatedParent);
        }
    }

    public class DataTemplate : FrameworkTemplate
    {
        public Type DataType { get; set; }

        public DependencyObject LoadContent()
        {
            return Build(null);
        }
    }

    public sealed class ItemsPanelTemplate : FrameworkTemplate
    {
    }

    public sealed class PropertyPath : DependencyObject
    {
        public PropertyPath(string path, params object[] pathParameters)
        {
            Path = path;
        }

        public PropertyPath(object parameter)
        {
            var dp = parameter as DependencyProperty;
            Path = dp != null ? dp.Name : Convert.ToString(parameter);
            Property = dp;
        }

        public string Path { get; private set; }

        internal DependencyProperty Property { get; private set; }

        public override string ToString() { return Path; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TemplatePartAttribute : Attribute
    {
        public string Name { get; set; }

        public Type Type { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TemplateVisualStateAttribute : Attribute
    {
        public string Name { get; set; }

        public string GroupName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StyleTypedPropertyAttribute : Attribute
    {
        public string Property { get; set; }

        public Type StyleTargetType { get; set; }
    }
}
