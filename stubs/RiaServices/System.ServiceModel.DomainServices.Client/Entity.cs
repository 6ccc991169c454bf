// Stand-in for System.ServiceModel.DomainServices.Client.Entity (WCF RIA Services client): the base of the generated
// entities. It validates property values against their data-annotation attributes, records original values on the
// first change of a member and moves the entity through the EntityState change tracking of its EntitySet.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> dataMembers = new ConcurrentDictionary<Type, PropertyInfo[]>();

        private Dictionary<string, object> originalValues;
        private List<ValidationResult> validationErrors;
        private bool applyingState;

        public event PropertyChangedEventHandler PropertyChanged;

        public EntityState EntityState { get; internal set; } = EntityState.Detached;

        /// <summary>The set that tracks this entity; null while it is detached.</summary>
        internal EntitySet EntitySet { get; set; }

        public bool HasChanges
        {
            get { return EntityState == EntityState.New || EntityState == EntityState.Modified || EntityState == EntityState.Deleted; }
        }

        /// <summary>The errors found when the entity was validated for a submit.</summary>
        public ICollection<ValidationResult> ValidationErrors
        {
            get { return validationErrors ?? (validationErrors = new List<ValidationResult>()); }
        }

        public bool HasValidationErrors
        {
            get { return validationErrors != null && validationErrors.Count > 0; }
        }

        /// <summary>The value made of the key members that tells this entity from the others of its type.</summary>
        public virtual object GetIdentity()
        {
            return null;
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (applyingState)
                return;
            if (EntitySet != null && EntityState != EntityState.New && (EntitySet.Operations & EntitySetOperations.Edit) == 0)
                throw new NotSupportedException(string.Format("Entities of type '{0}' cannot be edited.", GetType().Name));
            if (EntityState == EntityState.Unmodified || EntityState == EntityState.Modified)
            {
                if (originalValues == null)
                    originalValues = new Dictionary<string, object>();
                if (!originalValues.ContainsKey(propertyName))
                    originalValues[propertyName] = GetType().GetProperty(propertyName).GetValue(this);
            }
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            if (!applyingState && EntityState == EntityState.Unmodified)
                EntityState = EntityState.Modified;
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Checks a value about to be stored against the property's data-annotation attributes and throws a
        /// ValidationException when it breaks one. A member marked Editable(false) takes a value only while the
        /// entity is new or detached, and then only if the attribute allows an initial value.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            if (applyingState)
                return;
            var editable = GetType().GetProperty(propertyName).GetCustomAttribute<EditableAttribute>();
            if (editable != null && !editable.AllowEdit
                && !(editable.AllowInitialValue && (EntityState == EntityState.New || EntityState == EntityState.Detached)))
                throw new InvalidOperationException(string.Format("The property '{0}' of '{1}' is read-only.", propertyName, GetType().Name));
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }

        /// <summary>Validates every member and the object as a whole; the errors are kept in ValidationErrors.</summary>
        internal bool ValidateForSubmit()
        {
            ValidationErrors.Clear();
            return Validator.TryValidateObject(this, new ValidationContext(this), validationErrors, true);
        }

        /// <summary>A copy of this entity holding the values it had before the client changed it.</summary>
        internal Entity GetOriginal()
        {
            var original = (Entity)Activator.CreateInstance(GetType());
            original.ApplyState(this);
            if (originalValues != null)
                original.ApplyState(originalValues);
            return original;
        }

        internal bool HasChangedMembers
        {
            get { return originalValues != null && originalValues.Count > 0; }
        }

        internal bool IsMemberChanged(string propertyName)
        {
            return originalValues != null && originalValues.ContainsKey(propertyName);
        }

        /// <summary>Takes the data-member values of another instance of the same type, without tracking or validation.</summary>
        internal void ApplyState(Entity source, Func<PropertyInfo, bool> take = null)
        {
            ApplyState(DataMembers(GetType()).Where(p => take == null || take(p)).ToDictionary(p => p.Name, p => p.GetValue(source)));
        }

        internal void ApplyState(IDictionary<string, object> values)
        {
            applyingState = true;
            try
            {
                foreach (var pair in values)
                    GetType().GetProperty(pair.Key).SetValue(this, pair.Value);
            }
            finally
            {
                applyingState = false;
            }
        }

        /// <summary>The change tracking takes the current values as the original ones.</summary>
        internal void AcceptChanges()
        {
            originalValues = null;
            if (EntityState == EntityState.Deleted)
            {
                EntityState = EntityState.Detached;
                EntitySet = null;
            }
            else if (EntityState != EntityState.Detached)
            {
                EntityState = EntityState.Unmodified;
            }
        }

        /// <summary>Puts back the values the client changed.</summary>
        internal void RestoreOriginalValues()
        {
            if (originalValues != null)
                ApplyState(originalValues);
            originalValues = null;
        }

        internal static IEnumerable<PropertyInfo> DataMembers(Type type)
        {
            return dataMembers.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.IsDefined(typeof(DataMemberAttribute), true))
                .ToArray());
        }
    }
}
