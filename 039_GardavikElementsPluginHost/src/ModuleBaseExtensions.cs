/*
 * Finds a module's settings definition of a given type, creating one through a factory and
 * registering it on the module the first time it is requested.
 */
using System;
using System.Linq;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public static class ModuleBaseExtensions
    {
        public static TDefinition GetOrCreateSettingsDefinition<TDefinition>(this ModuleBase module)
            where TDefinition : SettingsDefinitionBase, new()
        {
            // Overload for definition types that have a parameterless constructor.
            return module.GetOrCreateSettingsDefinition(() => new TDefinition());
        }

        public static TDefinition GetOrCreateSettingsDefinition<TDefinition>(this ModuleBase module, Func<TDefinition> createDefinitionFunc)
            where TDefinition : SettingsDefinitionBase
        {
            if (module is null)
            {
                throw new ArgumentNullException("module");
            }
            if (createDefinitionFunc is null)
            {
                throw new ArgumentNullException("createDefinitionFunc");
            }

            // SingleOrDefault throws InvalidOperationException if the module holds more than one
            // definition of this type; OfType also matches subclasses of TDefinition.
            var settingsDefinition = module.SettingsDefinitions.OfType<TDefinition>().SingleOrDefault();
            if (settingsDefinition is null)
            {
                // The new definition is added to the module, so later calls find it and return the
                // same instance.
                settingsDefinition = createDefinitionFunc();
                module.SettingsDefinitions.Add(settingsDefinition);
            }
            return settingsDefinition;
        }
    }
}
