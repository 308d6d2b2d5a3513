/*
 * Tracks which data type the rows of an editable table map to, for a table built on exactly one
 * data definition, and creates data factories that read that definition. SetTableConfiguration
 * must be called first. It builds the coupling specification from the group definitions, picks the
 * one definition id shared by all table properties, and recomputes TargetType from the filter's
 * current definitions. After that, the observer callbacks Add, Remove and Reset keep TargetType in
 * step as definitions come and go, and each assignment raises PropertyChanged. Before a
 * configuration is set, those callbacks do nothing. Factories created here keep a reference to
 * this object, so they see later changes to the id and the specification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class DataTypeFactoryForSingleDataDefinition : IDataTypeFactory<DataDefinitionBase>, INotifyPropertyChanged, ICollectionObserverHandler<DataDefinitionBase>
    {
        private readonly MemberDefinitionFilter _memberDefinitionFilter;
        private readonly ReadOnlyObservableCollection<GroupDefinitionBase> _groupDefinitions;
        private readonly DataDefinitionFilter _dataDefinitionFilter;
        private readonly SourceToTargetConverter _sourceToTargetConverter;
        private Type _targetType;

        public DataTypeFactoryForSingleDataDefinition(MemberDefinitionFilter memberDefinitionFilter, ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions, DataDefinitionFilter dataDefinitionFilter, SourceToTargetConverter sourceToTargetConverter)
        {
            _memberDefinitionFilter = memberDefinitionFilter;
            _groupDefinitions = groupDefinitions;
            _dataDefinitionFilter = dataDefinitionFilter;
            _sourceToTargetConverter = sourceToTargetConverter;
        }

        /// <summary>
        /// Guid.Empty when the table has no properties; otherwise the single id shared by every
        /// property.
        /// </summary>
        internal virtual Guid DataDefinitionId { get; private set; }

        public virtual Type TargetType
        {
            get
            {
                return _targetType;
            }

            // Raises PropertyChanged on every assignment, including one that leaves the value
            // unchanged.
            private set
            {
                _targetType = value;
                OnPropertyChanged(nameof(TargetType));
            }
        }

        public virtual CouplingSpecification CouplingSpecification { get; private set; }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Goes through Reset, so it is also ignored until a table configuration has been set.
        /// </summary>
        public void Init(IEnumerable<DataDefinitionBase> initialItems)
        {
            Reset(initialItems);
        }

        public void Add(IEnumerable<DataDefinitionBase> newItems)
        {
            if (CouplingSpecification is null)
            {
                return;
            }
            Add(newItems, false);
        }

        /// <summary>
        /// Only the first usable definition carrying the tracked id counts. forceChange is true
        /// only when called from Reset, where finding no match clears TargetType to null. From the
        /// public Add, a batch without a match leaves TargetType as it was.
        /// </summary>
        private void Add(IEnumerable<DataDefinitionBase> newItems, bool forceChange)
        {
            var relevantDataDefinition = newItems.FirstOrDefault(x => CouplingSpecification.IsUsable(x) && x.TypeId == DataDefinitionId);
            if (forceChange || relevantDataDefinition != null)
            {
                TargetType = relevantDataDefinition?.DataType;
            }
        }

        public void Remove(IEnumerable<DataDefinitionBase> oldItems)
        {
            if (oldItems is null)
            {
                throw new ArgumentNullException("oldItems");
            }
            if (CouplingSpecification is null)
            {
                return;
            }
            // Clears TargetType when any removed definition carries the tracked id; usability is
            // not checked here.
            if (oldItems.Any(x => x.TypeId == DataDefinitionId))
            {
                TargetType = null;
            }
        }

        public void Reset(IEnumerable<DataDefinitionBase> newItems)
        {
            if (CouplingSpecification is null)
            {
                return;
            }
            Add(newItems, true);
        }

        /// <summary>
        /// Order matters: Reset uses both the specification and the id, so they are set first. If
        /// the properties span several definitions, GetDataDefinitionId throws after
        /// CouplingSpecification has already been replaced.
        /// </summary>
        public virtual void SetTableConfiguration(TableConfiguration tableConfiguration)
        {
            CouplingSpecification = tableConfiguration.CreateCouplingSpecification(_groupDefinitions);
            DataDefinitionId = GetDataDefinitionId(tableConfiguration);
            Reset(_dataDefinitionFilter.Definitions);
        }

        public virtual IDataFactory CreateDataFactory()
        {
            return new DataFactoryForSingleDataDefinition(this, _dataDefinitionFilter, _sourceToTargetConverter);
        }

        /// <summary>
        /// Looks up the member by descriptor name within the tracked definition only; a failed
        /// lookup comes back as null and false.
        /// </summary>
        public virtual bool TryGetAssociatedMemberDefinition(MemberDescriptor memberDescriptor, out MemberDefinition memberDefinition)
        {
            if (memberDescriptor is null)
            {
                throw new ArgumentNullException("memberDescriptor");
            }
            if (!_memberDefinitionFilter.TryGetMemberDefinition(DataDefinitionId, memberDescriptor.Name, out memberDefinition))
            {
                memberDefinition = null;
            }
            return memberDefinition != null;
        }

#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// Fixed answers: rows of this type are always editable, and neither the type nor any of
        /// its properties is nested.
        /// </summary>
        public bool TargetTypeIsEditable
#pragma warning restore CA1822 // Mark members as static
        {
            get
            {
                return true;
            }
        }

#pragma warning disable CA1822 // Mark members as static
        public bool TargetTypeIsNested
#pragma warning restore CA1822 // Mark members as static
        {
            get { return false; }
        }

#pragma warning disable CA1822 // Mark members as static
        public bool IsNested(string propertyName)
#pragma warning restore CA1822 // Mark members as static
        {
            return false;
        }

        /// <summary>
        /// Example: properties with ids A, A, B give two distinct ids, so an ArgumentException
        /// naming the table is thrown; A, A gives A; no properties gives Guid.Empty.
        /// </summary>
        private static Guid GetDataDefinitionId(TableConfiguration tableConfiguration)
        {
            if (tableConfiguration.Properties.Count == 0)
            {
                return Guid.Empty;
            }
            if (!TryGetSingleDataDefinition(tableConfiguration, out var dataDefinitionId))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.EditableTableBasedOnMultipleDataDefinitionsFormat, tableConfiguration.Name), "tableConfiguration");
            }
            return dataDefinitionId.Value;
        }

        private static bool TryGetSingleDataDefinition(TableConfiguration tableConfiguration, out Guid? dataDefinitionId)
        {
            var definitionGuids = tableConfiguration.Properties.Select(x => x.DataDefinitionId).Distinct().ToArray();
            // Succeeds only when exactly one distinct id remains after Distinct.
            dataDefinitionId = definitionGuids.Length == 1 ? (Guid?)definitionGuids[0] : null;
            return dataDefinitionId.HasValue;
        }
    }
}
