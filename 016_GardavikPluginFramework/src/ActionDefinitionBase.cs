using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Base class for Gardavik action definitions.
    /// An action specifies a function that does a particular calculation,
    /// gets ignored, or returns a default result.
    /// </summary>
    public abstract class ActionDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Base class constructor that can be invoked from derived classes.
        /// </summary>
        /// <param name="action">Predefined action / model.</param>
        protected ActionDefinitionBase(Action action)
        {
            // The action is fixed at construction; derived classes can only change it by
            // overriding the virtual property.
            Action = action;
        }

        /// <summary>
        /// Returns the kind of action to be performed.
        /// </summary>
        public virtual Action Action { get; }
    }
}
