/*
 * Abstract base for plugin module records, storing a module Guid and a display name in domain
 * properties exposed through virtual accessors.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    [Serializable]
    public abstract class PluginModuleInfoBase : DomainObject
    {
        /// <summary>
        /// These statics are the values passed as defaults below, so callers read Guid.Empty and an
        /// empty string until an id and name are assigned.
        /// </summary>
        private static readonly Guid DefaultModuleId = Guid.Empty;
        private static readonly string DefaultDisplayName = string.Empty;

        private readonly DomainProperty<Guid> _moduleId = new DomainProperty<Guid>(nameof(ModuleId), false, DefaultModuleId);
        private readonly DomainStringProperty _displayName = new DomainStringProperty(nameof(DisplayName), DefaultDisplayName);

        protected PluginModuleInfoBase()
        {
        }

        public virtual Guid ModuleId
        {
            get { return _moduleId.Value; }
            set { _moduleId.Value = value; }
        }

        public virtual string DisplayName
        {
            get { return _displayName.Value; }
            set { _displayName.Value = value; }
        }
    }
}
