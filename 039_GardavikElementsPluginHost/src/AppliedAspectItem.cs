/*
 * Wraps an aspect definition as a framework item of the AppliedAspect activation type, and takes
 * its type id and caption directly from that definition. Init and the property-change subscription
 * methods do nothing, so the item never reports changes.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.PluginHost {
    public class AppliedAspectItem : IFrameworkItem {
        /// <summary>
        /// Unlike AspectTemplatesItem, this constructor has no null check, but TypeId and Caption
        /// read through Definition, so a definition must be supplied.
        /// </summary>
        public AppliedAspectItem(AspectDefinitionBase definition) {
            Definition = definition;
        }

        public virtual AspectDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType {
            get {
                return ActivationType.AppliedAspect;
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
