/*
 * Picks a TypeConverter for a type, first by exact match against bool?, double, int and bool, then
 * by whether a double can hold the type, and returns null when neither step finds one.
 */
using System;
using System.ComponentModel;
using System.Windows;


namespace TeldeRex.Converters
{
    public class TypeConverterHelper
    {
        public static TypeConverter GetConverter(Type type)
        {
            TypeConverter result = null;
            // The exact match is tried first, so a listed type never reaches the assignability
            // check.
            result = TypeConverterHelper.GetExactConverter(type);
            if (result == null)
            {
                // Reached only when the exact lookup returned null.
                result = TypeConverterHelper.GetAssignableConverter(type);
            }
            return result;
        }
        private static TypeConverter GetExactConverter(Type type)
        {
            TypeConverter result = null;
            if (type == typeof(bool?))
            {
                // Each call builds a new converter instance; nothing is cached between calls.
                return new NullableBoolConverter();
            }
            if (type == typeof(System.Double))
            {
                return new DoubleConverter();
            }
            if (type == typeof(int))
            {
                return new Int32Converter();
            }
            if (type == typeof(bool))
            {
                return new BooleanConverter();
            }
            // Null for any type outside the four listed, for example string or long.
            return result;
        }
        private static TypeConverter GetAssignableConverter(Type type)
        {
            TypeConverter result = null;
            // Asks whether a double variable could hold a value of the given type.
            if (typeof(System.Double).IsAssignableFrom(type))
            {
                return new DoubleConverter();
            }
            return result;
        }
    }
}
