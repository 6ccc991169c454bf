// Stand-in for Silverlight's XAML attributes: ContentPropertyAttribute, XmlnsDefinitionAttribute, XmlnsPrefixAttribute; and XmlLanguage.
namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Maps a XAML namespace URI to a CLR namespace of the assembly that carries it (the loader reads these).</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace)
        {
            XmlNamespace = xmlNamespace;
            ClrNamespace = clrNamespace;
        }

        public string XmlNamespace { get; private set; }

        public string ClrNamespace { get; private set; }

        public string AssemblyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsPrefixAttribute : Attribute
    {
        public XmlnsPrefixAttribute(string xmlNamespace, string prefix)
        {
            XmlNamespace = xmlNamespace;
            Prefix = prefix;
        }

        public string XmlNamespace { get; private set; }

        public string Prefix { get; private set; }
    }

    public sealed class XmlLanguage
    {
        private XmlLanguage(string ietfLanguageTag)
        {
            IetfLanguageTag = ietfLanguageTag;
        }

        public string IetfLanguageTag { get; private set; }

        public static XmlLanguage GetLanguage(string ietfLanguageTag)
        {
            // A null tag gives an empty tag in this stub, unlike Silverlight's GetLanguage, which
            // throws ArgumentNullException.
            return new XmlLanguage(ietfLanguageTag ?? "");
        }
    }
}
