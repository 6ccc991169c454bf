// Stand-in for Silverlight's DependencyObject: per-object property store with defaults, change callbacks, bindings and inherited values.
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyObject
    {
        private static Dispatcher mainDispatcher;

        private Dictionary<DependencyProperty, object> values;
        private Dictionary<DependencyProperty, BindingExpressionBase> bindings;
        private DependencyObject inheritanceParent;
        private HashSet<DependencyProperty> fromStyle;

        /// <summary>The one UI dispatcher; the host replaces it when it starts its loop.</summary>
        public static Dispatcher MainDispatcher { get { return mainDispatcher ?? (mainDispatcher = new Dispatcher()); } set { mainDispatcher = value; } }

        public Dispatcher Dispatcher { get { return MainDispatcher; } }

        public bool CheckAccess()
        {
            return Dispatcher.CheckAccess();
        }

        /// <summary>Raised after any property of this object changed its effective value (bindings listen here).</summary>
        internal event Action<DependencyObject, DependencyPropertyChangedEventArgs> EffectiveValueChanged;

        /// <summary>The object inherited values (DataContext, fonts) come from: the element's parent, or the owner of a non-element value.</summary>
        internal DependencyObject InheritanceParent
        {
            get { return inheritanceParent; }
            set
            {
                if (inheritanceParent == value) return;
                List<KeyValuePair<DependencyProperty, object>> before = SnapshotInherited();
                inheritanceParent = value;
                foreach (KeyValuePair<DependencyProperty, object> pair in before)
                {
                    object now = GetValue(pair.Key);
                    if (!Equals(now, pair.Value)) OnInheritedValueChanged(pair.Key, pair.Value, now);
                }
                ParentDataContextChanged(FrameworkElement.DataContextProperty);
            }
        }

        private List<KeyValuePair<DependencyProperty, object>> SnapshotInherited()
        {
            var list = new List<KeyValuePair<DependencyProperty, object>>();
            foreach (DependencyProperty dp in DependencyProperty.InheritedProperties)
            {
                if (values == null || !values.ContainsKey(dp)) list.Add(new KeyValuePair<DependencyProperty, object>(dp, GetValue(dp)));
            }
            return list;
        }

        /// <summary>
        /// GetValue and SetValue make no thread check in this stub and work from any thread, unlike
        /// Silverlight, which throws UnauthorizedAccessException for cross-thread access to a
        /// dependency object.
        /// </summary>
        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (values != null && values.TryGetValue(dp, out value)) return value;
            if (dp.Inherits)
            {
                DependencyProperty[] kin = dp.Kin;
                for (DependencyObject p = inheritanceParent; p != null; p = p.inheritanceParent)
                {
                    if (p.values == null) continue;
                    foreach (DependencyProperty k in kin)
                    {
                        if (p.values.TryGetValue(k, out value)) return value;
                    }
                }
            }
            return dp.GetMetadata(GetType()).DefaultValue;
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            object value;
            if (values != null && values.TryGetValue(dp, out value)) return value;
            BindingExpressionBase expression;
            if (bindings != null && bindings.TryGetValue(dp, out expression)) return expression;
            return DependencyProperty.UnsetValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            if (fromStyle != null) fromStyle.Remove(dp);
            BindingExpressionBase expression;
            if (bindings != null && bindings.TryGetValue(dp, out expression))
            {
                BindingExpression be = expression as BindingExpression;
                if (be != null && be.ParentBinding.Mode == BindingMode.TwoWay)
                {
                    SetLocal(dp, value);
                    be.OnTargetChanged();
                    return;
                }
                bindings.Remove(dp);
                expression.Detach();
            }
            SetLocal(dp, value);
        }

        /// <summary>Sets a value without touching the property's binding (used by bindings and styles).</summary>
        internal void SetLocal(DependencyProperty dp, object value)
        {
            value = Markup.XamlValues.Coerce(value, dp.PropertyType);
            object old = GetValue(dp);
            if (values == null) values = new Dictionary<DependencyProperty, object>();
            values[dp] = value;
            if (!Equals(old, value)) Changed(dp, old, value);
        }

        /// <summary>Sets a value that a Style gives; a later style may replace it, the element's own values stay.</summary>
        internal void SetFromStyle(DependencyProperty dp, object value)
        {
            SetLocal(dp, value);
            if (fromStyle == null) fromStyle = new HashSet<DependencyProperty>();
            fromStyle.Add(dp);
        }

        internal bool StyleSet(DependencyProperty dp)
        {
            return fromStyle != null && fromStyle.Contains(dp);
        }

        internal bool HasLocalValue(DependencyProperty dp)
        {
            return values != null && values.ContainsKey(dp);
        }

        public void ClearValue(DependencyProperty dp)
        {
            BindingExpressionBase expression;
            if (bindings != null && bindings.TryGetValue(dp, out expression))
            {
                bindings.Remove(dp);
                expression.Detach();
            }
            if (values == null || !values.ContainsKey(dp)) return;
            object old = GetValue(dp);
            values.Remove(dp);
            object now = GetValue(dp);
            if (!Equals(old, now)) Changed(dp, old, now);
        }

        internal void SetBindingExpression(DependencyProperty dp, BindingExpressionBase expression)
        {
            BindingExpressionBase old;
            if (bindings == null) bindings = new Dictionary<DependencyProperty, BindingExpressionBase>();
            if (bindings.TryGetValue(dp, out old)) old.Detach();
            bindings[dp] = expression;
        }

        internal BindingExpressionBase GetBindingExpressionBase(DependencyProperty dp)
        {
            BindingExpressionBase expression;
            return bindings != null && bindings.TryGetValue(dp, out expression) ? expression : null;
        }

        private void Changed(DependencyProperty dp, object old, object now)
        {
            var args = new DependencyPropertyChangedEventArgs(dp, old, now);
            PropertyChangedCallback callback = dp.GetMetadata(GetType()).PropertyChangedCallback;
            if (callback != null) callback(this, args);
            OnPropertyValueChanged(args);
            if (EffectiveValueChanged != null) EffectiveValueChanged(this, args);
            if (dp.Inherits)
            {
                foreach (DependencyObject child in GetInheritanceChildren())
                {
                    DependencyProperty own = dp.KinOf(child);
                    if (!child.HasLocalValue(own)) child.OnInheritedValueChanged(own, old, now);
                    else child.ParentDataContextChanged(dp);
                }
            }
        }

        /// <summary>Hands a change of the parent's DataContext to a binding of this object's own DataContext.</summary>
        private void ParentDataContextChanged(DependencyProperty dp)
        {
            var be = dp == FrameworkElement.DataContextProperty ? GetBindingExpressionBase(dp) as BindingExpression : null;
            if (be != null) be.OnParentDataContextChanged();
        }

        private void OnInheritedValueChanged(DependencyProperty dp, object old, object now)
        {
            Changed(dp, old, now);
        }

        /// <summary>Called after a property's effective value changed; elements hook their own behaviour here.</summary>
        internal virtual void OnPropertyValueChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>The objects that inherit values from this one.</summary>
        internal virtual IEnumerable<DependencyObject> GetInheritanceChildren()
        {
            yield break;
        }
    }
}
