/*
 * Wraps an aspect definition as a framework item of the AspectTemplates activation type, taking
 * its type id and caption from the definition. The lifecycle and subscription hooks are empty
 * virtual members that derived items may override.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.PluginHost {
    public class AspectTemplatesItem : IFrameworkItem {

        /// <summary>
        /// Refuses null up front because TypeId and Caption dereference Definition, and
        /// AspectTemplatesPayload compares a template's definition id against TypeId.
        /// </summary>
        public AspectTemplatesItem(AspectDefinitionBase definition) {
            if (definition == null) {
                throw new ArgumentNullException("definition");
            }

            Definition = definition;
        }

        public virtual AspectDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType {
            get {
                return ActivationType.AspectTemplates;
            }
        }

        public virtual Guid TypeId {
            get {
                return Definition.TypeId;
            }
        }

        public virtual string Caption {
            get {
                return Definition.Caption;
            }
        }

        public virtual void Init() {
        }

        public virtual void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler) {
        }

        public virtual void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler) {
        }
    }
}
