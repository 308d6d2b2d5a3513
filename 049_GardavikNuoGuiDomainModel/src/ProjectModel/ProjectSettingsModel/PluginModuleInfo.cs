/*
 * Describes one plugin module by a Guid identifier and a display name, each held in a private
 * DomainProperty created with an explicit default value passed as its third argument.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    public class PluginModuleInfo : DomainObject
    {
        #region Constructors

        public PluginModuleInfo(){}

        #endregion

        #region Properties

        /// <summary>
        /// Static fields are initialized before any instance exists, so these defaults are already
        /// set when the instance field initializers below pass them to DomainProperty.
        /// </summary>
        private static readonly Guid DefaultModuleId = Guid.Empty;
        private static readonly string DefaultDisplayName = string.Empty;
        
        private readonly DomainProperty<Guid> _moduleId = new DomainProperty<Guid>(PropertyNames.ModuleId, false, DefaultModuleId);
        private readonly DomainProperty<string> _displayName = new DomainProperty<string>(PropertyNames.DisplayName, false, DefaultDisplayName);
        
        /// <summary>
        /// Unlike the cost classes, this PropertyNames does not derive from
        /// DomainObject.PropertyNames, so base property names are not reachable through it.
        /// </summary>
        public class PropertyNames
        {
            public const string ModuleId = "ModuleId";
            public const string DisplayName = "DisplayName";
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

        #endregion
    }
}
