// Stand-in for Silverlight's Style and Setter: setters are applied to an element's properties it has not set itself.
using System.Windows.Markup;

namespace System.Windows
{
    [ContentProperty("Setters")]
    public class Style : DependencyObject
    {
        private readonly SetterBaseCollection setters = new SetterBaseCollection();

        public Style()
        {
        }

        public Style(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; set; }

        public Style BasedOn { get; set; }

        public bool IsSealed { get; private set; }

        public SetterBaseCollection Setters { get { return setters; } }

        /// <summary>
        /// Only raises the flag, so TargetType and the setters can still be changed afterwards,
        /// whereas Silverlight's Seal locks the style so that they no longer change.
        /// </summary>
        public void Seal()
        {
            IsSealed = true;
        }

        internal void ApplyTo(FrameworkElement element)
        {
            if (BasedOn != null) BasedOn.ApplyTo(element);
            foreach (SetterBase item in setters)
            {
                var setter = item as Setter;
                if (setter == null) continue;
                DependencyProperty dp = setter.Property ?? (setter.PropertyName != null ? DependencyProperty.FromName(element.GetType(), setter.PropertyName) : null);
                if (dp == null) continue;
                if (element.HasLocalValue(dp) && !element.StyleSet(dp)) continue;
                var binding = setter.Value as Data.Binding;
                if (binding != null)
                {
                    Data.BindingOperations.SetBinding(element, dp, binding);
                    continue;
                }
                object value = setter.Value is string ? XamlValues.Convert((string)setter.Value, dp.PropertyType, element) : setter.Value;
                element.SetFromStyle(dp, value);
            }
        }
    }

    public abstract class SetterBase : DependencyObject
    {
        public bool IsSealed { get; internal set; }
    }

    public class SetterBaseCollection : PresentationFrameworkCollection<SetterBase>
    {
    }

    public sealed class Setter : SetterBase
    {
        public Setter()
        {
        }

        public Setter(DependencyProperty property, object value)
        {
            Property = property;
            Value = value;
        }

        public DependencyProperty Property { get; set; }

        /// <summary>The property name given in XAML when it could not be found on the style's target type at load time.</summary>
        internal string PropertyName { get; set; }

        public object Value { get; set; }
    }
}
