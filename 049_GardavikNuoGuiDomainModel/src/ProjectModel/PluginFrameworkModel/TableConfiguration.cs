/*
 * Named settings for one table: an id, the container level it works at, a group definition id, a
 * collection of TableProperty entries and optional cluster data. IsRelevant ties stored values to
 * other values: the group definition id counts only at group level, and the cluster configuration
 * only when the table is part of a cluster. Display switches and column widths live in plain
 * fields outside the domain properties. A copy receives a new configuration id.
 */
using System;
using System.Xml.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    [TypeName(Name = "TableConfiguration", ResourceType = typeof(Properties.PublicResources))]
    public class TableConfiguration : NamedDomainObject
    {
        private readonly DomainProperty<Guid> _configurationId = new DomainProperty<Guid>("ConfigurationId", false);
        /// <summary>
        /// A new configuration starts at room level, so GroupDefinitionId reads Guid.Empty until
        /// ContainerLevel is set to Group.
        /// </summary>
        private readonly DomainProperty<ContainerLevel> _containerLevel = new DomainProperty<ContainerLevel>("ContainerLevel", false, ContainerLevel.Room);
        private readonly DomainProperty<Guid> _groupDefinitionId = new DomainProperty<Guid>("GroupDefinitionId", false);
        private readonly DomainProperty<IAssociationCollection<TableProperty>> _properties = new DomainProperty<IAssociationCollection<TableProperty>>("Properties", true);

        public virtual Guid ConfigurationId
        {
            get => _configurationId.Value;
            set => _configurationId.Value = value;
        }
        
        public virtual ContainerLevel ContainerLevel
        {
            get => _containerLevel.Value;
            set => _containerLevel.Value = value;
        }

        public virtual Guid GroupDefinitionId
        {
            // The stored value survives while it is not relevant. Example: with a stored id X,
            // level Room reads Guid.Empty, and switching back to level Group reads X again.
            get => IsRelevant(nameof(GroupDefinitionId)) ? _groupDefinitionId.Value : Guid.Empty;
            set => _groupDefinitionId.Value = value;
        }

        public virtual IAssociationCollection<TableProperty> Properties
        {
            get => _properties.Value;
            protected set => _properties.Value = value;
        }

        private readonly DomainProperty<bool> _isPartOfCluster = new DomainProperty<bool>("IsPartOfCluster", false, false);
        public virtual bool IsPartOfCluster
        {
            get => _isPartOfCluster.Value;
            set => _isPartOfCluster.Value = value;
        }


        private readonly DomainProperty<ClusterConfiguration> _clusterConfiguration= new DomainProperty<ClusterConfiguration>("ClusterConfiguration", false,null);
        public virtual ClusterConfiguration ClusterConfiguration
        {
            // Unlike GroupDefinitionId, this getter returns the stored value whatever
            // IsPartOfCluster says; only IsRelevant reflects that flag.
            get => _clusterConfiguration.Value;
            set => _clusterConfiguration.Value = value;
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(GroupDefinitionId):
                    return ContainerLevel == ContainerLevel.Group;
                case nameof(ClusterConfiguration):
                    return IsPartOfCluster;
            }

            // Any other property name falls back to the rules of the base class.
            return base.IsRelevant(propertyName);
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (TableConfiguration)base.DoDomainCopy(container, deepCopy);
            // A distinct copy gets a fresh ConfigurationId, so the original and the copy have
            // different ids; when the base returns this same object, the id stays.
            if (!ReferenceEquals(copy, this))
                copy.ConfigurationId = Guid.NewGuid();

            return copy;
        }

        public virtual void Reset()
        {
            // Clears only the property list; the id, level, group id and cluster settings are
            // kept.
            this.Properties.Clear();
        }

        /// <summary>
        /// These fields are left out of binary serialization, so after deserialization they hold
        /// their default values.
        /// </summary>
        [NonSerialized]
        private bool _allowEdit;

        [NonSerialized]
        private bool _suppress3DVisualization;

        [NonSerialized]
        private bool _suppressContainerColumns;

        [NonSerialized]
        private TypographyWidth _containerTagNumberColumnWidth;

        [NonSerialized]
        private TypographyWidth _containerNameColumnWidth;

        [NonSerialized]
        private bool _useShortColumnHeaders;

        [Persistence(false)]
        public virtual bool AllowEdit
        {
            get => _allowEdit;
            set => _allowEdit = value;
        }

        [Persistence(false)]
        public virtual bool Suppress3DVisualization
        {
            get => _suppress3DVisualization;
            set => _suppress3DVisualization=value;
        }

        [Persistence(false)]
        public virtual bool SuppressContainerColumns
        {
            get => _suppressContainerColumns;
            set => _suppressContainerColumns = value;
        }

        [Persistence(false)]
        public virtual TypographyWidth ContainerTagNumberColumnWidth
        {
            get { return _containerTagNumberColumnWidth; }
            set
            {
                _containerTagNumberColumnWidth = value;
            }
        }

        [Persistence(false)]
        public virtual TypographyWidth ContainerNameColumnWidth
        {
            get { return _containerNameColumnWidth; }
            set
            {
                _containerNameColumnWidth = value;
            }
        }

        [Persistence(false)]
        public virtual bool UseShortColumnHeaders
        {
            get { return _useShortColumnHeaders; }
            set
            {
                _useShortColumnHeaders = value;
            }
        }
    }
}
