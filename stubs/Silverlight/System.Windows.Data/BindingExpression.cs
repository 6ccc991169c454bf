// Stand-in for Silverlight's BindingExpression: carries a value from the source (DataContext, Source, ElementName, RelativeSource)
// along the path to the target, follows INotifyPropertyChanged and DataContext changes, and writes back for TwoWay.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace System.Windows.Data
{
    public abstract class BindingExpressionBase
    {
        internal abstract void Detach();
    }

    public sealed class BindingExpression : BindingExpressionBase
    {
        private readonly DependencyObject target;
        private readonly DependencyProperty property;
        private readonly Binding binding;
        private readonly List<Action> unhook = new List<Action>();
        private bool updatingTarget;
        private bool detached;
        private object leaf;
        private string leafName;

        internal BindingExpression(DependencyObject target, DependencyProperty property, Binding binding)
        {
            this.target = target;
            this.property = property;
            this.binding = binding;
        }

        public Binding ParentBinding { get { return binding; } }

        /// <summary>The source object the path starts from.</summary>
        public object DataItem { get; private set; }

        internal void Attach()
        {
            target.EffectiveValueChanged += OnTargetPropertyChanged;
            var fe = target as FrameworkElement;
            if (fe != null && (binding.ElementName != null || binding.RelativeSource != null)) fe.Loaded += OnTargetLoaded;
            Refresh();
        }

        internal override void Detach()
        {
            detached = true;
            target.EffectiveValueChanged -= OnTargetPropertyChanged;
            var fe = target as FrameworkElement;
            if (fe != null) fe.Loaded -= OnTargetLoaded;
            Unhook();
        }

        private void OnTargetLoaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void OnTargetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == FrameworkElement.DataContextProperty && !binding.HasSource && binding.ElementName == null && binding.RelativeSource == null)
            {
                Refresh();
            }
        }

        /// <summary>A binding of DataContext itself starts from the parent's DataContext: it follows the parent's changes.</summary>
        internal void OnParentDataContextChanged()
        {
            if (property == FrameworkElement.DataContextProperty && !binding.HasSource && binding.ElementName == null && binding.RelativeSource == null)
            {
                Refresh();
            }
        }

        /// <summary>The target changed by itself (a TwoWay target set by code or input): write the value to the source.</summary>
        internal void OnTargetChanged()
        {
            // Every target change is written back unless the trigger is Explicit, whereas in
            // Silverlight the Default trigger on TextBox.Text waits until the TextBox loses focus.
            if (!updatingTarget && binding.Mode == BindingMode.TwoWay && binding.UpdateSourceTrigger != UpdateSourceTrigger.Explicit) UpdateSource();
        }

        public void UpdateSource()
        {
            if (detached || leaf == null || leafName == null) return;
            object value = target.GetValue(property);
            // ValidatesOnExceptions, ValidatesOnDataErrors, ValidatesOnNotifyDataErrors and
            // NotifyOnValidationError are never read, so this stub records no validation error and
            // raises no BindingValidationError; Silverlight does both when those flags are set.
            try
            {
                if (binding.Converter != null) value = binding.Converter.ConvertBack(value, LeafType(), binding.ConverterParameter, binding.ConverterCulture ?? CultureInfo.CurrentCulture);
                SetMember(leaf, leafName, value);
            }
            catch (Exception)
            {
                // As in Silverlight, a value the source refuses leaves the source as it was.
            }
        }

        private Type LeafType()
        {
            var d = leaf as DependencyObject;
            DependencyProperty dp = d != null ? DependencyProperty.FromName(d.GetType(), leafName) : null;
            if (dp != null) return dp.PropertyType;
            PropertyInfo p = leaf.GetType().GetProperty(leafName);
            return p != null ? p.PropertyType : typeof(object);
        }

        private object ResolveSource()
        {
            if (binding.HasSource) return binding.Source;
            var fe = target as FrameworkElement;
            if (binding.ElementName != null)
            {
                return fe != null ? fe.FindName(binding.ElementName) : null;
            }
            if (binding.RelativeSource != null)
            {
                switch (binding.RelativeSource.Mode)
                {
                    case RelativeSourceMode.Self:
                        return target;
                    case RelativeSourceMode.TemplatedParent:
                        return fe != null ? fe.TemplatedParent : null;
                    case RelativeSourceMode.FindAncestor:
                        for (UIElement p = fe != null ? fe.VisualParent : null; p != null; p = p.VisualParent)
                        {
                            // AncestorLevel is never read, so the nearest matching ancestor is
                            // always taken, whereas Silverlight returns the AncestorLevel-th
                            // match.
                            if (binding.RelativeSource.AncestorType != null && binding.RelativeSource.AncestorType.IsInstanceOfType(p)) return p;
                        }
                        return null;
                }
            }
            if (property == FrameworkElement.DataContextProperty)
            {
                return target.InheritanceParent != null ? target.InheritanceParent.GetValue(FrameworkElement.DataContextProperty) : null;
            }
            return target.GetValue(FrameworkElement.DataContextProperty);
        }

        private void Unhook()
        {
            foreach (Action a in unhook) a();
            unhook.Clear();
        }

        internal void Refresh()
        {
            if (detached) return;
            Unhook();
            object current = ResolveSource();
            DataItem = current;
            leaf = null;
            leafName = null;
            bool resolved = current != null || (binding.HasSource && string.IsNullOrEmpty(Path));
            string[] parts = SplitPath(Path);
            for (int i = 0; i < parts.Length && current != null; i++)
            {
                Hook(current, parts[i]);
                if (i == parts.Length - 1)
                {
                    leaf = current;
                    leafName = parts[i];
                }
                bool found;
                try
                {
                    current = GetMember(current, parts[i], out found);
                }
                catch (TargetInvocationException)
                {
                    // As in Silverlight, a source property that throws fails the binding quietly.
                    found = false;
                }
                if (!found)
                {
                    resolved = false;
                    current = null;
                }
            }
            if (parts.Length > 0 && current == null && leaf == null) resolved = false;
            if (binding.ElementName != null && DataItem == null) return;
            object value;
            if (!resolved && DataItem == null && !binding.HasSource)
            {
                value = binding.FallbackValue != DependencyProperty.UnsetValue ? binding.FallbackValue : property.GetMetadata(target.GetType()).DefaultValue;
            }
            else if (!resolved)
            {
                value = binding.FallbackValue != DependencyProperty.UnsetValue ? binding.FallbackValue : property.GetMetadata(target.GetType()).DefaultValue;
            }
            else
            {
                value = current;
                if (binding.Converter != null)
                {
                    value = binding.Converter.Convert(value, property.PropertyType, binding.ConverterParameter, binding.ConverterCulture ?? CultureInfo.CurrentCulture);
                }
                if (value == null && binding.TargetNullValue != null) value = binding.TargetNullValue;
                if (binding.StringFormat != null && value != null) value = string.Format(CultureInfo.CurrentCulture, binding.StringFormat.Contains("{") ? binding.StringFormat : "{0:" + binding.StringFormat + "}", value);
                if (value is string && property.PropertyType != typeof(string) && property.PropertyType != typeof(object))
                {
                    try
                    {
                        value = XamlValues.Convert((string)value, property.PropertyType, target);
                    }
                    catch (Exception)
                    {
                        value = DependencyProperty.UnsetValue;
                    }
                }
                // As in Silverlight, a value of the wrong type fails the binding quietly: the target takes its default.
                if (value != null && value != DependencyProperty.UnsetValue && !property.PropertyType.IsInstanceOfType(value))
                {
                    Type to = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    try
                    {
                        value = value is IConvertible && typeof(IConvertible).IsAssignableFrom(to) && !to.IsEnum ? System.Convert.ChangeType(value, to, CultureInfo.CurrentCulture) : DependencyProperty.UnsetValue;
                    }
                    catch (Exception)
                    {
                        value = DependencyProperty.UnsetValue;
                    }
                }
                if (value == DependencyProperty.UnsetValue) value = property.GetMetadata(target.GetType()).DefaultValue;
            }
            updatingTarget = true;
            try
            {
                target.SetLocal(property, value);
            }
            finally
            {
                updatingTarget = false;
            }
        }

        private string Path
        {
            get { return binding.Path == null ? "" : binding.Path.Path ?? ""; }
        }

        private static string[] SplitPath(string path)
        {
            var parts = new List<string>();
            foreach (string raw in path.Split('.'))
            {
                string p = raw.Trim();
                if (p.Length == 0) continue;
                int bracket = p.IndexOf('[');
                if (bracket > 0)
                {
                    parts.Add(p.Substring(0, bracket));
                    p = p.Substring(bracket);
                }
                parts.Add(p.Trim('(', ')'));
            }
            return parts.ToArray();
        }

        private void Hook(object source, string member)
        {
            // Source changes are followed in every mode, OneTime included; in Silverlight a
            // OneTime binding takes its value once and ignores later property changes.
            var npc = source as INotifyPropertyChanged;
            if (npc != null)
            {
                PropertyChangedEventHandler h = (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == member || member.StartsWith("[")) Refresh();
                };
                npc.PropertyChanged += h;
                unhook.Add(() => npc.PropertyChanged -= h);
            }
            var d = source as DependencyObject;
            if (d != null && d != target)
            {
                Action<DependencyObject, DependencyPropertyChangedEventArgs> h = (s, e) =>
                {
                    if (e.Property.Name == member) Refresh();
                };
                d.EffectiveValueChanged += h;
                unhook.Add(() => d.EffectiveValueChanged -= h);
            }
            var incc = source as System.Collections.Specialized.INotifyCollectionChanged;
            if (incc != null && Path.Contains("["))
            {
                System.Collections.Specialized.NotifyCollectionChangedEventHandler h = (s, e) => Refresh();
                incc.CollectionChanged += h;
                unhook.Add(() => incc.CollectionChanged -= h);
            }
        }

        internal static object GetMember(object source, string name, out bool found)
        {
            found = true;
            if (name.StartsWith("["))
            {
                string index = name.Trim('[', ']');
                var list = source as System.Collections.IList;
                int i;
                if (list != null && int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i < list.Count ? list[i] : null;
                PropertyInfo indexer = source.GetType().GetProperty("Item");
                if (indexer != null)
                {
                    Type pt = indexer.GetIndexParameters()[0].ParameterType;
                    return indexer.GetValue(source, new[] { XamlValues.Convert(index, pt, null) });
                }
                found = false;
                return null;
            }
            int dot = name.LastIndexOf('.');
            var d = source as DependencyObject;
            if (d != null)
            {
                DependencyProperty dp = DependencyProperty.FromName(d.GetType(), name);
                if (dp != null) return d.GetValue(dp);
            }
            PropertyInfo p = FindProperty(source.GetType(), name);
            if (p != null) return p.GetValue(source, null);
            found = false;
            return null;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            try
            {
                return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            }
            catch (AmbiguousMatchException)
            {
                for (Type t = type; t != null; t = t.BaseType)
                {
                    PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (p != null) return p;
                }
                return null;
            }
        }

        private static void SetMember(object source, string name, object value)
        {
            var d = source as DependencyObject;
            if (d != null)
            {
                DependencyProperty dp = DependencyProperty.FromName(d.GetType(), name);
                if (dp != null && source.GetType().GetProperty(name) == null)
                {
                    d.SetValue(dp, value);
                    return;
                }
            }
            PropertyInfo p = FindProperty(source.GetType(), name);
            if (p == null || !p.CanWrite) return;
            if (value is string && p.PropertyType != typeof(string) && p.PropertyType != typeof(object)) value = XamlValues.Convert((string)value, p.PropertyType, null);
            else value = XamlValues.Coerce(value, p.PropertyType);
            p.SetValue(source, value, null);
        }
    }

    public static class BindingOperations
    {
        public static BindingExpressionBase SetBinding(DependencyObject target, DependencyProperty dp, BindingBase binding)
        {
            if (target == null) throw new ArgumentNullException("target");
            if (dp == null) throw new ArgumentNullException("dp");
            var b = binding as Binding;
            if (b == null) throw new ArgumentNullException("binding");
            var expression = new BindingExpression(target, dp, b);
            target.SetBindingExpression(dp, expression);
            expression.Attach();
            return expression;
        }
    }
}
