/*
 * Records, for one object, a list of property names with matching new and old values, and writes
 * either set back through reflection on the object's runtime type. The three lists are parallel:
 * entry i of each belongs to the same property.
 */
using System.Collections.Generic;
using System.Linq;

namespace TeldeRex.Command
{
    public class PolyPropertyHolder
    {
        public object Instance { get; private set; }
        public List<object> NewValues { get; private set; }
        public List<object> OldValues { get; private set; }
        public List<string> PropertyNames { get; private set; }

        private PolyPropertyHolder()
        {
            this.NewValues = new List<object>();
            this.OldValues = new List<object>();
            this.PropertyNames = new List<string>();
        }
        public PolyPropertyHolder(object instance)
            : this()
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Copies each array into a new list; it does not chain to the private constructor, so a
        /// null array throws in ToList.
        /// </summary>
        public PolyPropertyHolder(object instance, string[] propertyNames, object[] newValues, object[] oldValues)
        {
            this.Instance = instance;
            this.PropertyNames = propertyNames.ToList();
            this.NewValues =  newValues.ToList();
            this.OldValues = oldValues.ToList();
        }

        public void SetNeWValues()
        {
            int i = 0;
            int count = this.PropertyNames.Count;

            // The loop runs PropertyNames.Count times, so the value list needs at least that many
            // entries; with names Width, Height and new values 10, 20 it sets Width to 10, then
            // Height to 20. A name the type lacks makes GetProperty return null and the call
            // throw.
            while (count > i)
            {
                Instance.GetType().GetProperty(this.PropertyNames[i]).SetValue(this.Instance, this.NewValues[i], null);

                i++;
            }
        }

        public void SetOldValues()
        {
            int i = 0;
            int count = this.PropertyNames.Count;

            while (count > i)
            {
                Instance.GetType().GetProperty(this.PropertyNames[i]).SetValue(this.Instance, this.OldValues[i], null);

                i++;
            }
        }

        public void AddNewValue(object value)
        {
            this.NewValues.Add(value);
        }

        public void AddOldValue(object value)
        {
            this.OldValues.Add(value);
        }
        public void AddPropertyName(string value)
        {
            this.PropertyNames.Add(value);
        }
    }
}
