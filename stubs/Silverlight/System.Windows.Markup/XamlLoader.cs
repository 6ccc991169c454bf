// The stand-in's XAML loader (what Application.LoadComponent and XamlReader.Load do in Silverlight): builds the object tree
// from XAML text by reflection. Unknown elements and attributes are skipped with a warning in PluginHostSettings.XamlWarnings.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    internal static class XamlLoader
    {
        internal const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly HashSet<string> IgnoredNs = new HashSet<string>
        {
            "http://schemas.microsoft.com/expression/blend/2008",
            "http://schemas.openxmlformats.org/markup-compatibility/2006",
            "http://www.w3.org/XML/1998/namespace",
            "http://www.w3.org/2000/xmlns/"
        };
        private static readonly Dictionary<Assembly, ResourceDictionary> themes = new Dictionary<Assembly, ResourceDictionary>();

        /// <summary>Reads the XAML the pack URI "/Assembly;component/path.xaml" names and applies it to component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Assembly assembly;
            XDocument doc = Open(resourceLocator, component.GetType().Assembly, out assembly);
            if (doc == null) throw new XamlParseException("No XAML resource found for " + resourceLocator + ".");
            var ctx = new Context { Assembly = assembly, Root = component };
            var fe = component as FrameworkElement;
            if (fe != null)
            {
                if (fe.NameScope == null) fe.NameScope = new Dictionary<string, object>();
                ctx.Names = fe.NameScope;
            }
            else
            {
                ctx.Names = new Dictionary<string, object>();
            }
            Populate(component, doc.Root, ctx);
        }

        public static void LoadInto(ResourceDictionary dictionary, Uri source)
        {
            Assembly assembly;
            XDocument doc = Open(source, null, out assembly);
            if (doc == null)
            {
                Warn("ResourceDictionary Source not found: " + source);
                return;
            }
            var ctx = new Context { Assembly = assembly, Names = new Dictionary<string, object>() };
            Populate(dictionary, doc.Root, ctx);
        }

        public static object Load(string xaml)
        {
            // Malformed XML comes out here as the XmlException from XDocument.Parse, unlike
            // Silverlight's XamlReader.Load, which throws XamlParseException for bad XAML.
            XDocument doc = XDocument.Parse(xaml);
            var ctx = new Context { Assembly = Assembly.GetEntryAssembly(), Names = new Dictionary<string, object>() };
            object result = Create(doc.Root, ctx);
            var fe = result as FrameworkElement;
            if (fe != null) fe.NameScope = ctx.Names;
            return result;
        }

        /// <summary>The default style (Themes/generic.xaml of the assembly of key) whose TargetType is key.</summary>
        public static Style FindDefaultStyle(Type key)
        {
            ResourceDictionary theme;
            lock (themes)
            {
                if (!themes.TryGetValue(key.Assembly, out theme))
                {
                    themes[key.Assembly] = null;
                    string name = FindResourceName(key.Assembly, "themes/generic.xaml");
                    if (name != null)
                    {
                        theme = new ResourceDictionary();
                        using (Stream s = key.Assembly.GetManifestResourceStream(name))
                        {
                            Populate(theme, XDocument.Load(s).Root, new Context { Assembly = key.Assembly, Names = new Dictionary<string, object>() });
                        }
                    }
                    themes[key.Assembly] = theme;
                }
            }
            object style;
            return theme != null && theme.TryFind(key, out style) ? style as Style : null;
        }

        public static Stream OpenResource(Uri uri, Assembly fallback)
        {
            Assembly assembly;
            string path = SplitPackUri(uri, fallback, out assembly);
            if (assembly == null || path == null) return null;
            string name = FindResourceName(assembly, path);
            return name == null ? null : assembly.GetManifestResourceStream(name);
        }

        private static XDocument Open(Uri uri, Assembly fallback, out Assembly assembly)
        {
            string path = SplitPackUri(uri, fallback, out assembly);
            if (assembly == null || path == null) return null;
            string name = FindResourceName(assembly, path);
            if (name == null) return null;
            using (Stream s = assembly.GetManifestResourceStream(name))
            {
                return XDocument.Load(s);
            }
        }

        /// <summary>"/Asm;component/a/b.xaml" gives Asm and "a/b.xaml"; a plain relative path is taken in fallback (or the entry assembly).</summary>
        private static string SplitPackUri(Uri uri, Assembly fallback, out Assembly assembly)
        {
            string s = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString;
            s = Uri.UnescapeDataString(s).TrimStart('/');
            int marker = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (marker >= 0)
            {
                assembly = FindAssembly(s.Substring(0, marker));
                return s.Substring(marker + ";component/".Length);
            }
            assembly = fallback ?? Assembly.GetEntryAssembly();
            return s;
        }

        private static string FindResourceName(Assembly assembly, string path)
        {
            string wanted = "component/" + path.Replace('\\', '/').TrimStart('/');
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (string.Equals(name.Replace('\\', '/'), wanted, StringComparison.OrdinalIgnoreCase)) return name;
            }
            return null;
        }

        private static readonly HashSet<string> missing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal static Assembly FindAssembly(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase)) return a;
            }
            lock (missing)
            {
                if (missing.Contains(name)) return null;
            }
            try
            {
                return Assembly.Load(new AssemblyName(name));
            }
            catch (Exception)
            {
                lock (missing) missing.Add(name);
                return null;
            }
        }

        internal static void Warn(string message)
        {
            lock (PluginHostSettings.XamlWarnings) PluginHostSettings.XamlWarnings.Add(message);
        }

        // ---------------------------------------------------------------- types

        private static readonly Dictionary<KeyValuePair<XName, Assembly>, Type> resolved = new Dictionary<KeyValuePair<XName, Assembly>, Type>();

        /// <summary>The type an element name stands for (found types are remembered; misses are looked up again, as assemblies may load later).</summary>
        internal static Type ResolveType(XName name, Assembly local)
        {
            var key = new KeyValuePair<XName, Assembly>(name, local);
            Type type;
            lock (resolved)
            {
                if (resolved.TryGetValue(key, out type)) return type;
            }
            type = Lookup(name, local);
            if (type != null) lock (resolved) resolved[key] = type;
            return type;
        }

        private static Type Lookup(XName name, Assembly local)
        {
            string ns = name.NamespaceName, local_ = name.LocalName;
            if (ns == XamlNs)
            {
                switch (local_)
                {
                    case "String": return typeof(string);
                    case "Double": return typeof(double);
                    case "Int32": return typeof(int);
                    case "Boolean": return typeof(bool);
                    case "Object": return typeof(object);
                }
                return null;
            }
            if (ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                string spec = ns.Substring("clr-namespace:".Length);
                string clrNs = spec, asmName = null;
                int semi = spec.IndexOf(';');
                if (semi >= 0)
                {
                    clrNs = spec.Substring(0, semi);
                    int eq = spec.IndexOf("assembly=", semi, StringComparison.Ordinal);
                    if (eq >= 0) asmName = spec.Substring(eq + "assembly=".Length).Trim();
                }
                Assembly a = asmName != null ? FindAssembly(asmName) : local;
                Type t = a != null ? a.GetType(clrNs + "." + local_, false) : null;
                // A clr-namespace type that the named assembly lacks is still looked for in every
                // loaded assembly in this stub; Silverlight looks only in the assembly the
                // namespace names.
                return t ?? FindInLoaded(clrNs + "." + local_);
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (XmlnsDefinitionAttribute def in SafeDefinitions(a))
                {
                    if (def.XmlNamespace != ns) continue;
                    Type t = a.GetType(def.ClrNamespace + "." + local_, false);
                    if (t != null) return t;
                }
            }
            return null;
        }

        private static IEnumerable<XmlnsDefinitionAttribute> SafeDefinitions(Assembly a)
        {
            if (a.IsDynamic) return Enumerable.Empty<XmlnsDefinitionAttribute>();
            try
            {
                return a.GetCustomAttributes(typeof(XmlnsDefinitionAttribute), false).Cast<XmlnsDefinitionAttribute>();
            }
            catch (Exception)
            {
                return Enumerable.Empty<XmlnsDefinitionAttribute>();
            }
        }

        private static Type FindInLoaded(string fullName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type t = a.GetType(fullName, false);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>A type named in an attribute ("local:Foo" or "Button"), with prefixes taken from the XAML element in context.</summary>
        internal static Type FindTypeByName(string text, object context)
        {
            var element = context as XElement;
            Assembly local = null;
            var ctx = context as Context;
            if (ctx != null)
            {
                element = ctx.Element;
                local = ctx.Assembly;
            }
            if (element == null) return FindInLoaded(text) ?? Type.GetType(text, false);
            return ResolveType(QualifiedName(text, element), local);
        }

        private static XName QualifiedName(string text, XElement element)
        {
            int colon = text.IndexOf(':');
            XNamespace ns = colon < 0 ? element.GetDefaultNamespace() : element.GetNamespaceOfPrefix(text.Substring(0, colon));
            return (ns ?? XNamespace.None) + (colon < 0 ? text : text.Substring(colon + 1));
        }

        // ---------------------------------------------------------------- objects

        internal sealed class Context
        {
            public Assembly Assembly;
            public object Root;
            public Dictionary<string, object> Names;
            public DependencyObject TemplatedParent;
            public List<object> Parents = new List<object>();
            public XElement Element;

            public Context Copy()
            {
                return new Context { Assembly = Assembly, Root = Root, Names = Names, TemplatedParent = TemplatedParent, Parents = new List<object>(Parents), Element = Element };
            }
        }

        internal static object Create(XElement element, Context ctx)
        {
            Type type = ResolveType(element.Name, ctx.Assembly);
            if (type == null)
            {
                // An unknown element is dropped with a warning and loading goes on in this stub,
                // unlike Silverlight, which throws XamlParseException for an unknown type.
                Warn("Unknown element <" + element.Name.LocalName + "> (" + element.Name.NamespaceName + ") skipped.");
                return null;
            }
            if (type == typeof(string) || (type.IsValueType && !element.HasElements))
            {
                try { return XamlValues.Convert(element.Value, type, null); }
                catch (Exception e) { Warn("Bad value in <" + element.Name.LocalName + ">: " + e.Message); return null; }
            }
            object instance;
            try
            {
                // Passing true lets a type with only a non-public parameterless constructor be
                // built in this stub, whereas Silverlight's parser needs a public default
                // constructor.
                instance = Activator.CreateInstance(type, true);
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Warn("Could not create <" + element.Name.LocalName + ">: " + inner.Message);
                return null;
            }
            var fe = instance as FrameworkElement;
            if (fe != null && ctx.TemplatedParent != null) fe.TemplatedParent = ctx.TemplatedParent;
            var storyboard = instance as Media.Animation.Storyboard;
            if (storyboard != null) storyboard.NameScope = ctx.Names;
            var template = instance as FrameworkTemplate;
            if (template != null)
            {
                ctx.Parents.Add(template);
                SetAttributes(template, element, ctx);
                ctx.Parents.RemoveAt(ctx.Parents.Count - 1);
                XElement content = element.Elements().FirstOrDefault(e => !e.Name.LocalName.Contains("."));
                if (content != null) template.Content = new XamlTemplateContent(content, ctx.Copy());
                return template;
            }
            Populate(instance, element, ctx);
            return instance;
        }

        internal static void Populate(object target, XElement element, Context ctx)
        {
            ctx.Parents.Add(target);
            try
            {
                SetAttributes(target, element, ctx);
                var children = new List<object>();
                string text = null;
                foreach (XNode node in element.Nodes())
                {
                    var child = node as XElement;
                    if (child == null)
                    {
                        var t = node as XText;
                        if (t != null && t.Value.Trim().Length > 0) text = (text ?? "") + t.Value.Trim();
                        continue;
                    }
                    if (IgnoredNs.Contains(child.Name.NamespaceName)) continue;
                    if (child.Name.LocalName.Contains("."))
                    {
                        SetPropertyElement(target, child, ctx);
                        continue;
                    }
                    object value = Create(child, ctx);
                    if (value != null) AddContent(target, value, child, ctx);
                }
                if (text != null) SetTextContent(target, text, element);
            }
            finally
            {
                ctx.Parents.RemoveAt(ctx.Parents.Count - 1);
            }
        }

        private static void SetAttributes(object target, XElement element, Context ctx)
        {
            XAttribute key = null;
            foreach (XAttribute a in element.Attributes())
            {
                if (a.IsNamespaceDeclaration || IgnoredNs.Contains(a.Name.NamespaceName)) continue;
                if (a.Name.NamespaceName == XamlNs)
                {
                    if (a.Name.LocalName == "Name") RegisterName(target, a.Value, ctx);
                    continue;
                }
                if (a.Name.LocalName == "Name" && a.Name.Namespace == XNamespace.None && target is DependencyObject)
                {
                    RegisterName(target, a.Value, ctx);
                }
                ctx.Element = element;
                try
                {
                    SetAttribute(target, a, element, ctx);
                }
                catch (Exception e)
                {
                    Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    // A failure on one attribute, such as an unknown property, an unconvertible
                    // value, an unknown markup extension or a missing handler, becomes only a
                    // warning in this stub, unlike Silverlight, which throws XamlParseException.
                    Warn("Attribute " + a.Name.LocalName + "=\"" + a.Value + "\" on <" + element.Name.LocalName + "> skipped: " + inner.Message);
                }
            }
        }

        private static void RegisterName(object target, string name, Context ctx)
        {
            var fe = target as FrameworkElement;
            if (fe != null) fe.Name = name;
            else
            {
                PropertyInfo p = FindProperty(target.GetType(), "Name");
                if (p != null && p.PropertyType == typeof(string) && p.GetSetMethod(true) != null) p.SetValue(target, name, null);
            }
            // A repeated name silently replaces the earlier object in the scope in this stub,
            // unlike Silverlight, which throws when a name already exists in the namescope.
            if (ctx.Names != null) ctx.Names[name] = target;
        }

        private static void SetAttribute(object target, XAttribute a, XElement element, Context ctx)
        {
            string name = a.Name.LocalName, value = a.Value;
            Type type = target.GetType();
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                Type owner = ResolveType(a.Name.Namespace == XNamespace.None ? element.GetDefaultNamespace() + name.Substring(0, dot) : a.Name.Namespace + name.Substring(0, dot), ctx.Assembly);
                string member = name.Substring(dot + 1);
                if (owner == null) throw new XamlParseException("unknown owner type");
                if (owner.IsAssignableFrom(type) && FindProperty(type, member) != null)
                {
                    name = member;
                }
                else
                {
                    object attachedValue = MaybeMarkup(value, ctx, target, DependencyProperty.FromName(owner, member));
                    if (!(attachedValue is BindingRequest)) SetAttached(target, owner, member, attachedValue, ctx);
                    return;
                }
            }
            if (target is Setter && name == "Property")
            {
                SetSetterProperty((Setter)target, value, ctx);
                return;
            }
            if (target is Setter && name == "Value")
            {
                var setter = (Setter)target;
                object v = MaybeMarkup(value, ctx, target, null);
                if (v is string && setter.Property != null) v = XamlValues.Convert((string)v, setter.Property.PropertyType, ctx);
                setter.Value = v;
                return;
            }
            EventInfo ev = type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance);
            if (ev != null)
            {
                AttachHandler(target, ev, value, ctx);
                return;
            }
            PropertyInfo p = FindProperty(type, name);
            DependencyProperty dp = DependencyProperty.FromName(type, name);
            Type propertyType = p != null ? p.PropertyType : dp != null ? dp.PropertyType : null;
            if (propertyType == null) throw new XamlParseException("no such property on " + type.Name);
            object result = typeof(BindingBase).IsAssignableFrom(propertyType) && value.StartsWith("{") ? ParseMarkupValue(value, ctx) : MaybeMarkup(value, ctx, target, dp);
            if (result is BindingRequest) return;
            if (result is string) result = ConvertText((string)result, propertyType, ctx);
            Assign(target, p, dp, result);
        }

        private static object ConvertText(string text, Type type, Context ctx)
        {
            if (type == typeof(DependencyProperty))
            {
                return FindTargetProperty(text, ctx);
            }
            return XamlValues.Convert(text, type, ctx);
        }

        private static void Assign(object target, PropertyInfo p, DependencyProperty dp, object value)
        {
            if (p != null && p.CanWrite && p.GetSetMethod(true) != null)
            {
                p.SetValue(target, XamlValues.Coerce(value, p.PropertyType), null);
                return;
            }
            var d = target as DependencyObject;
            if (dp != null && d != null)
            {
                d.SetValue(dp, value);
                return;
            }
            if (p != null && value != null)
            {
                object current = p.GetValue(target, null);
                if (current is IList && !(value is IList))
                {
                    ((IList)current).Add(value);
                    return;
                }
            }
            throw new XamlParseException("property " + (p != null ? p.Name : "?") + " cannot be set");
        }

        internal static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0 && (p.GetGetMethod(true) ?? p.GetSetMethod(true)) != null)
                {
                    MethodInfo m = p.GetGetMethod(true) ?? p.GetSetMethod(true);
                    // Protected and protected internal properties count here as well as public
                    // ones, and Assign uses a non-public setter when one exists; Silverlight's
                    // XAML reaches only public properties.
                    if (m.IsPublic || m.IsFamily || m.IsFamilyOrAssembly) return p;
                }
            }
            return null;
        }

        private static void SetAttached(object target, Type owner, string member, object value, Context ctx)
        {
            MethodInfo setter = owner.GetMethod("Set" + member, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (setter != null && setter.GetParameters().Length == 2)
            {
                Type pt = setter.GetParameters()[1].ParameterType;
                if (value is string) value = ConvertText((string)value, pt, ctx);
                setter.Invoke(null, new[] { target, XamlValues.Coerce(value, pt) });
                return;
            }
            DependencyProperty dp = DependencyProperty.FromName(owner, member);
            var d = target as DependencyObject;
            if (dp != null && d != null)
            {
                if (value is string) value = ConvertText((string)value, dp.PropertyType, ctx);
                d.SetValue(dp, value);
                return;
            }
            throw new XamlParseException("no attached property " + owner.Name + "." + member);
        }

        private static void AttachHandler(object target, EventInfo ev, string handlerName, Context ctx)
        {
            if (ctx.Root == null) throw new XamlParseException("event handlers need an x:Class root");
            MethodInfo method = null;
            for (Type t = ctx.Root.GetType(); t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == handlerName && m.GetParameters().Length == 2);
            }
            if (method == null) throw new XamlParseException("handler " + handlerName + " not found on " + ctx.Root.GetType().Name);
            Delegate handler = Delegate.CreateDelegate(ev.EventHandlerType, ctx.Root, method);
            ev.AddEventHandler(target, handler);
        }

        private static void SetSetterProperty(Setter setter, string text, Context ctx)
        {
            DependencyProperty dp = FindTargetProperty(text, ctx);
            if (dp != null) setter.Property = dp;
            else setter.PropertyName = text.Contains(".") ? text.Substring(text.LastIndexOf('.') + 1) : text;
        }

        /// <summary>A property named in a Setter: "Name" on the enclosing style's TargetType, or "Owner.Name".</summary>
        private static DependencyProperty FindTargetProperty(string text, Context ctx)
        {
            int dot = text.LastIndexOf('.');
            if (dot > 0)
            {
                Type owner = FindTypeByName(text.Substring(0, dot).Trim('('), ctx);
                return owner == null ? null : DependencyProperty.FromName(owner, text.Substring(dot + 1).Trim(')'));
            }
            for (int i = ctx.Parents.Count - 1; i >= 0; i--)
            {
                var style = ctx.Parents[i] as Style;
                if (style != null && style.TargetType != null) return DependencyProperty.FromName(style.TargetType, text);
            }
            return null;
        }

        private static void SetPropertyElement(object target, XElement element, Context ctx)
        {
            string full = element.Name.LocalName;
            int dot = full.IndexOf('.');
            string member = full.Substring(dot + 1);
            Type owner = ResolveType(element.Name.Namespace + full.Substring(0, dot), ctx.Assembly);
            Type type = target.GetType();
            var values = new List<KeyValuePair<object, XElement>>();
            foreach (XElement child in element.Elements())
            {
                if (IgnoredNs.Contains(child.Name.NamespaceName)) continue;
                object v = Create(child, ctx);
                if (v != null) values.Add(new KeyValuePair<object, XElement>(v, child));
            }
            string text = values.Count == 0 ? element.Value.Trim() : null;
            try
            {
                if (owner != null && !owner.IsAssignableFrom(type))
                {
                    MethodInfo getter = owner.GetMethod("Get" + member, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    object attached = getter != null && getter.GetParameters().Length == 1 && getter.GetParameters()[0].ParameterType.IsInstanceOfType(target) ? getter.Invoke(null, new[] { target }) : null;
                    if (attached is IList && (values.Count != 1 || !getter.ReturnType.IsInstanceOfType(values[0].Key) || values[0].Key is IList == false))
                    {
                        foreach (var pair in values) AddToCollection(attached, pair.Key, pair.Value, ctx);
                        return;
                    }
                    foreach (var pair in values) SetAttached(target, owner, member, pair.Key, ctx);
                    if (text != null && text.Length > 0) SetAttached(target, owner, member, text, ctx);
                    return;
                }
                PropertyInfo p = FindProperty(type, member);
                DependencyProperty dp = DependencyProperty.FromName(type, member);
                if (p == null && dp == null) throw new XamlParseException("no such property on " + type.Name);
                if (target is Setter && member == "Value")
                {
                    ((Setter)target).Value = values.Count > 0 ? values[0].Key : text;
                    return;
                }
                Type pt = p != null ? p.PropertyType : dp.PropertyType;
                object current = p != null && p.GetGetMethod(true) != null ? p.GetValue(target, null) : null;
                if (values.Count == 1 && pt.IsInstanceOfType(values[0].Key) && (p == null || p.CanWrite))
                {
                    Assign(target, p, dp, values[0].Key);
                    return;
                }
                if (current == null && values.Count > 0 && (p == null || p.CanWrite) && !pt.IsAbstract && (typeof(IList).IsAssignableFrom(pt) || typeof(IDictionary).IsAssignableFrom(pt)))
                {
                    current = Activator.CreateInstance(pt, true);
                    Assign(target, p, dp, current);
                }
                if (current is IDictionary || current is IList)
                {
                    foreach (var pair in values) AddToCollection(current, pair.Key, pair.Value, ctx);
                    return;
                }
                if (values.Count == 1)
                {
                    Assign(target, p, dp, values[0].Key);
                    return;
                }
                if (text != null && text.Length > 0) Assign(target, p, dp, ConvertText(text, pt, ctx));
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Warn("Property element <" + full + "> skipped: " + inner.Message);
            }
        }

        private static void AddToCollection(object collection, object value, XElement element, Context ctx)
        {
            var dictionary = collection as IDictionary;
            if (dictionary != null)
            {
                object key = KeyOf(value, element, ctx);
                if (key == null)
                {
                    // An entry with no x:Key, x:Name, Style TargetType or DataTemplate DataType is
                    // skipped with a warning in this stub, unlike Silverlight, which throws
                    // XamlParseException.
                    Warn("Resource <" + element.Name.LocalName + "> without x:Key skipped.");
                    return;
                }
                dictionary[key] = value;
                return;
            }
            MethodInfo typedAdd = collection.GetType().GetMethods().FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (typedAdd != null) typedAdd.Invoke(collection, new[] { value });
            else ((IList)collection).Add(value);
        }

        private static object KeyOf(object value, XElement element, Context ctx)
        {
            XAttribute key = element.Attribute(XName.Get("Key", XamlNs));
            if (key != null) return key.Value;
            XAttribute name = element.Attribute(XName.Get("Name", XamlNs));
            if (name != null) return name.Value;
            var style = value as Style;
            if (style != null) return style.TargetType;
            var template = value as DataTemplate;
            if (template != null) return template.DataType;
            return null;
        }

        private static void AddContent(object target, object value, XElement child, Context ctx)
        {
            if (target is IDictionary || (target is IList && !(target is DependencyObject && ContentPropertyOf(target.GetType()) != null)))
            {
                AddToCollection(target, value, child, ctx);
                return;
            }
            string contentName = ContentPropertyOf(target.GetType());
            if (contentName == null)
            {
                // Content on a type with no content property is only a warning in this stub,
                // unlike Silverlight, which throws XamlParseException.
                Warn("<" + child.Name.LocalName + "> skipped: <" + target.GetType().Name + "> takes no content.");
                return;
            }
            try
            {
                PropertyInfo p = FindProperty(target.GetType(), contentName);
                DependencyProperty dp = DependencyProperty.FromName(target.GetType(), contentName);
                object current = p != null ? p.GetValue(target, null) : null;
                if ((current is IList || current is IDictionary) && !(p.PropertyType.IsInstanceOfType(value) && p.CanWrite))
                {
                    AddToCollection(current, value, child, ctx);
                    return;
                }
                Assign(target, p, dp, value);
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Warn("Content <" + child.Name.LocalName + "> of <" + target.GetType().Name + "> skipped: " + inner.Message);
            }
        }

        private static void SetTextContent(object target, string text, XElement element)
        {
            try
            {
                string contentName = ContentPropertyOf(target.GetType());
                PropertyInfo p = contentName != null ? FindProperty(target.GetType(), contentName) : null;
                if (p != null && (p.PropertyType == typeof(string) || p.PropertyType == typeof(object)) && p.CanWrite)
                {
                    p.SetValue(target, text, null);
                    return;
                }
                // Text that the content property cannot take falls back to a string Text property
                // in this stub; Silverlight uses only the declared content property.
                PropertyInfo textProperty = FindProperty(target.GetType(), "Text");
                if (textProperty != null && textProperty.PropertyType == typeof(string) && textProperty.CanWrite)
                {
                    textProperty.SetValue(target, text, null);
                    return;
                }
                object current = p != null ? p.GetValue(target, null) : null;
                if (current is IList)
                {
                    ((IList)current).Add(text);
                    return;
                }
                Warn("Text content of <" + element.Name.LocalName + "> skipped.");
            }
            catch (Exception e)
            {
                Warn("Text content of <" + element.Name.LocalName + "> skipped: " + e.Message);
            }
        }

        private static string ContentPropertyOf(Type type)
        {
            var attribute = (ContentPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(ContentPropertyAttribute), true);
            if (attribute != null) return attribute.Name;
            // Without a ContentPropertyAttribute, a property named Content, Children, Items or
            // Child becomes the content property in this stub, unlike Silverlight, which uses only
            // the attribute.
            foreach (string name in new[] { "Content", "Children", "Items", "Child" })
            {
                if (FindProperty(type, name) != null) return name;
            }
            return null;
        }

        // ---------------------------------------------------------------- markup extensions

        /// <summary>Marks that a binding was set on the target, so nothing more is assigned.</summary>
        private sealed class BindingRequest
        {
        }

        /// <summary>Evaluates "{...}" text: {Binding}, {TemplateBinding} (set on target's dp), {StaticResource}, {x:Null}, {RelativeSource}, {x:Type}.</summary>
        private static object MaybeMarkup(string value, Context ctx, object target, DependencyProperty dp)
        {
            if (value.StartsWith("{}", StringComparison.Ordinal)) return value.Substring(2);
            if (!value.StartsWith("{", StringComparison.Ordinal)) return value;
            int pos = 0;
            object result = ParseExtension(value, ref pos, ctx);
            var binding = result as Binding;
            if (binding != null)
            {
                var d = target as DependencyObject;
                if (dp == null || d == null)
                {
                    if (target is Setter) return binding;
                    throw new XamlParseException("a binding needs a dependency property");
                }
                BindingOperations.SetBinding(d, dp, binding);
                return new BindingRequest();
            }
            var staticResource = result as StaticResourceReference;
            if (staticResource != null) return staticResource.Value;
            return result;
        }

        private static object ParseMarkupValue(string value, Context ctx)
        {
            int pos = 0;
            object result = ParseExtension(value, ref pos, ctx);
            var reference = result as StaticResourceReference;
            return reference != null ? reference.Value : result;
        }

        private sealed class StaticResourceReference
        {
            public object Value;
        }

        private static object ParseExtension(string text, ref int pos, Context ctx)
        {
            pos++; // '{'
            int start = pos;
            while (pos < text.Length && text[pos] != ' ' && text[pos] != '}') pos++;
            string name = text.Substring(start, pos - start);
            var positional = new List<object>();
            var named = new List<KeyValuePair<string, object>>();
            while (pos < text.Length && text[pos] != '}')
            {
                while (pos < text.Length && (text[pos] == ' ' || text[pos] == ',')) pos++;
                if (pos >= text.Length || text[pos] == '}') break;
                string key = null;
                object argument = ReadArgument(text, ref pos, ctx, out key);
                if (key != null) named.Add(new KeyValuePair<string, object>(key, argument));
                else positional.Add(argument);
            }
            pos++; // '}'
            string local = name.Contains(":") ? name.Substring(name.IndexOf(':') + 1) : name;
            switch (local)
            {
                case "Binding":
                    return MakeBinding(positional, named, ctx);
                case "TemplateBinding":
                    return new Binding(positional.Count > 0 ? positional[0].ToString() : "") { RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent) };
                case "StaticResource":
                {
                    object key = positional.Count > 0 ? positional[0] : named.Select(p => p.Value).FirstOrDefault();
                    object found = FindResource(key, ctx);
                    // A missing resource adds only a warning, and null is then assigned to the
                    // property, unlike Silverlight, which throws XamlParseException when a
                    // StaticResource key is not found.
                    if (found == null) Warn("StaticResource '" + key + "' not found.");
                    return new StaticResourceReference { Value = found };
                }
                case "Null":
                    return null;
                case "RelativeSource":
                {
                    var rs = new RelativeSource();
                    if (positional.Count > 0) rs.Mode = (RelativeSourceMode)Enum.Parse(typeof(RelativeSourceMode), positional[0].ToString());
                    foreach (var pair in named) SetNamed(rs, pair.Key, pair.Value, ctx);
                    return rs;
                }
                case "Type":
                    return FindTypeByName(positional.Count > 0 ? positional[0].ToString() : "", ctx);
                case "Static":
                {
                    string member = positional.Count > 0 ? positional[0].ToString() : "";
                    int dot = member.LastIndexOf('.');
                    Type t = FindTypeByName(member.Substring(0, dot), ctx);
                    MemberInfo m = t == null ? null : t.GetMember(member.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static).FirstOrDefault();
                    if (m is PropertyInfo) return ((PropertyInfo)m).GetValue(null, null);
                    if (m is FieldInfo) return ((FieldInfo)m).GetValue(null);
                    throw new XamlParseException("unknown static member " + member);
                }
            }
            throw new XamlParseException("unknown markup extension {" + name + "}");
        }

        private static object ReadArgument(string text, ref int pos, Context ctx, out string key)
        {
            key = null;
            int start = pos;
            var sb = new System.Text.StringBuilder();
            while (pos < text.Length)
            {
                char c = text[pos];
                if (c == '{')
                {
                    object nested = ParseExtension(text, ref pos, ctx);
                    while (pos < text.Length && text[pos] == ' ') pos++;
                    if (nested is StaticResourceReference) nested = ((StaticResourceReference)nested).Value;
                    return nested;
                }
                if (c == '\'')
                {
                    pos++;
                    while (pos < text.Length && text[pos] != '\'')
                    {
                        if (text[pos] == '\\' && pos + 1 < text.Length) pos++;
                        sb.Append(text[pos++]);
                    }
                    pos++;
                    continue;
                }
                if (c == '\\' && pos + 1 < text.Length)
                {
                    sb.Append(text[pos + 1]);
                    pos += 2;
                    continue;
                }
                if (c == ',' || c == '}') break;
                if (c == '=' && key == null)
                {
                    key = sb.ToString().Trim();
                    sb.Clear();
                    pos++;
                    continue;
                }
                sb.Append(c);
                pos++;
            }
            return sb.ToString().Trim();
        }

        private static Binding MakeBinding(List<object> positional, List<KeyValuePair<string, object>> named, Context ctx)
        {
            var binding = new Binding(positional.Count > 0 ? positional[0].ToString() : "");
            foreach (var pair in named) SetNamed(binding, pair.Key, pair.Value, ctx);
            return binding;
        }

        private static void SetNamed(object target, string name, object value, Context ctx)
        {
            PropertyInfo p = target.GetType().GetProperty(name);
            if (p == null || !p.CanWrite)
            {
                Warn("Unknown setting " + name + " in {" + target.GetType().Name + "} skipped.");
                return;
            }
            if (value is string && p.PropertyType != typeof(object)) value = XamlValues.Convert((string)value, p.PropertyType, ctx);
            p.SetValue(target, value, null);
        }

        /// <summary>A StaticResource: the objects being built (innermost first), then the templated parent's tree, then the application.</summary>
        private static object FindResource(object key, Context ctx)
        {
            if (key == null) return null;
            object value;
            for (int i = ctx.Parents.Count - 1; i >= 0; i--)
            {
                var dictionary = ctx.Parents[i] as ResourceDictionary;
                if (dictionary != null && dictionary.TryFind(key, out value)) return value;
                var fe = ctx.Parents[i] as FrameworkElement;
                if (fe != null && fe.Resources.TryFind(key, out value)) return value;
                var app = ctx.Parents[i] as Application;
                if (app != null && app.Resources.TryFind(key, out value)) return value;
            }
            if (ctx.TemplatedParent != null)
            {
                value = ResourceLookup.Find(ctx.TemplatedParent, key);
                if (value != null) return value;
            }
            var root = ctx.Root as DependencyObject;
            if (root != null)
            {
                value = ResourceLookup.Find(root, key);
                if (value != null) return value;
            }
            Application current = Application.Current;
            return current != null && current.Resources.TryFind(key, out value) ? value : null;
        }
    }

    /// <summary>A template's XAML with the context it was read in; each Build makes a new tree.</summary>
    internal sealed class XamlTemplateContent
    {
        private readonly XElement element;
        private readonly XamlLoader.Context context;

        internal XamlTemplateContent(XElement element, XamlLoader.Context context)
        {
            this.element = element;
            this.context = context;
        }

        internal DependencyObject Build(DependencyObject templatedParent)
        {
            XamlLoader.Context ctx = context.Copy();
            ctx.TemplatedParent = templatedParent;
            ctx.Names = new Dictionary<string, object>();
            object result = XamlLoader.Create(element, ctx);
            var fe = result as FrameworkElement;
            if (fe != null) fe.NameScope = ctx.Names;
            return result as DependencyObject;
        }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException()
        {
        }

        public XamlParseException(string message) : base(message)
        {
        }

        public XamlParseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The exceptions XamlLoader throws above carry no position, so these stay 0 for them,
        /// unlike Silverlight, which reports where in the XAML the error is.
        /// </summary>
        public int LineNumber { get; internal set; }

        public int LinePosition { get; internal set; }
    }

    public static class XamlReader
    {
        /// <summary>Builds the objects the XAML text describes (no x:Class, no event handlers).</summary>
        public static object Load(string xaml)
        {
            return XamlLoader.Load(xaml);
        }
    }
}
