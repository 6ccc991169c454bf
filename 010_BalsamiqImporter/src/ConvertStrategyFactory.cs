/*
 * Builds, once per AppDomain through the static constructor, a registry that maps Balsamiq control
 * type IDs to converter instances found by reflection. Each type that implements IConvertStrategy
 * and carries BalsamiqControlAttribute is instantiated once and stored under the attribute's
 * ControlId. Get returns that same instance for every request, so any state set on a converter,
 * such as MockupInfo, is shared by all callers.
 */
using Balsamiq.Importer.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Balsamiq.Importer
{
    /// <summary>
    /// Static Controls Factory
    /// </summary>
    public static class ConvertStrategyFactory
    {
        /// <summary>
        /// The _strategies
        /// </summary>
        private static Dictionary<string, IConvertStrategy> strategies;

        /// <summary>
        /// Initializes the <see cref="ConvertStrategyFactory" /> class.
        /// </summary>
        static ConvertStrategyFactory()
        {
            strategies = new Dictionary<string, IConvertStrategy>();
            ScanForConverters();
        }

        private static void ScanForConverters()
        {
            // Types are taken only from the assembly reported by GetCallingAssembly; converters in
            // other assemblies are not registered.
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            List<Type> validsTypes = callingAssembly.GetTypes().Where(IsValid).ToList();
            foreach (Type tp in validsTypes)
            {
                string controlId = GetControlId(tp);
                // The first type found for a control ID wins. Later types with the same ID are
                // ignored, and so are types whose attribute ControlId is null.
                if (controlId != null && strategies.ContainsKey(controlId) == false)
                {
                    try
                    {
                        // The empty catch silently skips types that cannot be instantiated, such
                        // as those without a public parameterless constructor or whose constructor
                        // throws.
                        var strategy = Activator.CreateInstance(tp) as IConvertStrategy;
                        strategies.Add(controlId, strategy);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private static bool IsValid(Type type)
        {
            bool interfaceValid = typeof(IConvertStrategy).IsAssignableFrom(type);
            if (interfaceValid == false)
            {
                return false;
            }

            // Passing true means an attribute inherited from a base class also makes a type valid.
            return type.GetCustomAttributes(typeof(BalsamiqControlAttribute), true).Any();
        }

        private static string GetControlId(Type type)
        {
            BalsamiqControlAttribute customAttribute = type.GetCustomAttributes(typeof(BalsamiqControlAttribute), true).FirstOrDefault() as BalsamiqControlAttribute;
            if (customAttribute == null)
            {
                return null;
            }

            return customAttribute.ControlId;
        }

        /// <summary>
        /// Gets the specified control id.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <returns>IStaticControlStrategy.</returns>
        public static IConvertStrategy Get(string controlId)
        {
            IConvertStrategy strategy;
            // Unknown IDs return null, which Import reports as a warning. A null controlId would
            // make TryGetValue throw.
            if (strategies.TryGetValue(controlId, out strategy) == false)
            {
                return null;
            }

            return strategy ;
        }
    }
}
