using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Provides utility methods for definitions.
    /// </summary>
    public static class DefinitionBaseExtensions
    {
        /// <summary>
        /// Gets a value indicating whether the Visibility property should be editable or not.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <param name="initialVisibility">The initial visibility.</param>
        /// <returns>true if it succeeds, false if it fails.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool TryGetInitialVisibility(this DefinitionBase definition, out bool initialVisibility)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            var type = definition.GetType();
            bool suppressVisibilityChange;
            // When no suppress attribute is present the visibility stays editable and starts
            // visible, the same as suppress being false with a visible start value.
            if (type.TryGetSuppressVisibilityChange(out suppressVisibilityChange))
            {
                // The return value tells whether visibility may be changed by the user; it is the
                // inverse of the suppress flag.
                var returnValue = !suppressVisibilityChange;
                // If the change is suppressed the layer is forced visible (true), so an element
                // the user cannot unhide never starts hidden; only an editable visibility takes
                // the type's initial value.
                initialVisibility = !returnValue || type.GetInitialVisibility();
                return returnValue;
            }

            // No attribute: visible and editable.
            initialVisibility = true;
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether this definition can be moved.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>
        /// true if this definition can be moved.
        /// </returns>
        public static bool CanBeMoved(this DefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // Movable unless the type suppresses position changes, so a type without the attribute
            // can be moved.
            return !definition.GetType().GetSuppressPositionChange();
        }

        /// <summary>
        /// Gets a value indicating whether is visible given the data container context.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <param name="dataContainerContext">The data container context.</param>
        /// <returns>
        /// true if the data container context is visible given the visible by context attributea of the type.
        /// </returns>
        public static bool IsVisibleByContext(this DefinitionBase definition, DataContainerContext dataContainerContext)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }
            // The result depends on both the definition type and the passed context; the context
            // is passed through unchecked.
            return definition.GetType().GetIsVisibleByContext(dataContainerContext);
        }
    }
}
