namespace TeldeRex.Controls.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// One shared instance of each value converter, found by its class name among the loaded
    /// assemblies (this one first). An unknown name gives null, i.e. a binding without converter.
    /// </summary>
    public static class ConvertersInstaceList
    {
        private static readonly Dictionary<string, IValueConverter> Instances = new Dictionary<string, IValueConverter>();

        public static IValueConverter GetConverterInstance(string converterName)
        {
            IValueConverter converter;
            if (!Instances.TryGetValue(converterName, out converter))
            {
                Type type = new[] { typeof(ConvertersInstaceList).Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies())
                    .SelectMany(assembly => assembly.GetTypes())
                    .FirstOrDefault(t => t.Name == converterName && typeof(IValueConverter).IsAssignableFrom(t) && !t.IsAbstract);
                converter = type == null ? null : (IValueConverter)Activator.CreateInstance(type);
                Instances[converterName] = converter;
            }
            return converter;
        }
    }
}
