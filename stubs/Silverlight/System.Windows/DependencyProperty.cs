// Stand-in for Silverlight's DependencyProperty: a registered property key with its metadata, found again by owner type and name.
using System.Collections.Generic;

namespace System.Windows
{
    public class DependencyProperty
    {
        private static readonly Dictionary<Type, Dictionary<string, DependencyProperty>> registered = new Dictionary<Type, Dictionary<string, DependencyProperty>>();

        /// <summary>The value GetValue returns when nothing is set and no default exists.</summary>
        public static readonly object UnsetValue = new object();

        private readonly PropertyMetadata metadata;

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            IsAttached = attached;
            this.metadata = metadata ?? new PropertyMetadata(null);
            if (this.metadata.DefaultValue == UnsetValue || (this.metadata.DefaultValue == null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null))
            {
                this.metadata.DefaultValue = propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null ? Activator.CreateInstance(propertyType) : null;
            }
        }

        public string Name { get; private set; }

        public Type PropertyType { get; private set; }

        public Type OwnerType { get; private set; }

        public bool IsAttached { get; private set; }

        /// <summary>Whether elements take this value from their parent when none is set (DataContext and the font/foreground properties).</summary>
        internal bool Inherits
        {
            get { return inherits; }
            set
            {
                inherits = value;
                lock (inheritedProperties) if (value && !inheritedProperties.Contains(this)) inheritedProperties.Add(this);
            }
        }

        private bool inherits;
        private static readonly List<DependencyProperty> inheritedProperties = new List<DependencyProperty>();
        private static readonly Dictionary<string, DependencyProperty[]> kinByName = new Dictionary<string, DependencyProperty[]>();
        private DependencyProperty[] kin;

        /// <summary>Makes this property inherited as one value with the others of its name made so: in Silverlight a
        /// Control's font and foreground reach the TextBlocks below it, those of its template too.</summary>
        internal void InheritAsOne()
        {
            Inherits = true;
            lock (kinByName)
            {
                DependencyProperty[] others;
                var all = new List<DependencyProperty>(kinByName.TryGetValue(Name, out others) ? others : new DependencyProperty[0]) { this }.ToArray();
                kinByName[Name] = all;
                foreach (DependencyProperty dp in all) dp.kin = all;
            }
        }

        /// <summary>This property and those it is inherited as one value with.</summary>
        internal DependencyProperty[] Kin
        {
            get { return kin ?? (kin = new[] { this }); }
        }

        /// <summary>The one of Kin that d's own type has, else this.</summary>
        internal DependencyProperty KinOf(DependencyObject d)
        {
            foreach (DependencyProperty dp in Kin)
            {
                if (dp.OwnerType.IsInstanceOfType(d)) return dp;
            }
            return this;
        }

        internal static DependencyProperty[] InheritedProperties
        {
            get { lock (inheritedProperties) return inheritedProperties.ToArray(); }
        }

        /// <summary>
        /// forType is ignored here, and the metadata given at registration is returned for every
        /// type, while Silverlight returns the metadata for the type that is asked for.
        /// </summary>
        public PropertyMetadata GetMetadata(Type forType)
        {
            return metadata;
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        public static DependencyProperty RegisterReadOnly(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Register(name, propertyType, ownerType, typeMetadata);
        }

        private static DependencyProperty Add(DependencyProperty dp)
        {
            lock (registered)
            {
                Dictionary<string, DependencyProperty> byName;
                if (!registered.TryGetValue(dp.OwnerType, out byName))
                {
                    registered[dp.OwnerType] = byName = new Dictionary<string, DependencyProperty>();
                }
                byName[dp.Name] = dp;
            }
            return dp;
        }

        /// <summary>Finds the property called name on type or its base types (used by the XAML loader and styles).</summary>
        public static DependencyProperty FromName(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                lock (registered)
                {
                    Dictionary<string, DependencyProperty> byName;
                    DependencyProperty dp;
                    if (registered.TryGetValue(t, out byName) && byName.TryGetValue(name, out dp)) return dp;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return OwnerType.Name + "." + Name;
        }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = DependencyProperty.UnsetValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; set; }

        public PropertyChangedCallback PropertyChangedCallback { get; set; }
    }

    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        public DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }

    public delegate void DependencyPropertyChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);
}
