/*
 * Caches source data per data definition, for one data container at a time. Cache misses are read
 * through a DataContainerFacade for the variant of the given context, or of the current project
 * version when there is no context. Passing a different container empties the cache, so only
 * consecutive calls for the same container share lookups.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    internal class SourceDataCache
    {
        private readonly DataDefinitionFilter _dataDefinitionFilter;
        /// <summary>
        /// Keyed by data definition TypeId. Null results are stored as well, so a definition with
        /// no data is not looked up again.
        /// </summary>
        private readonly Dictionary<Guid, object> _sourceDataCache = new Dictionary<Guid, object>();
        private IDataContainer _container;

        public SourceDataCache(DataDefinitionFilter dataDefinitionFilter)
        {
            _dataDefinitionFilter = dataDefinitionFilter;
        }

        public virtual void Clear()
        {
            _sourceDataCache.Clear();
        }

        public virtual object GetSourceData(IDataContainer container, MemberDefinition memberDefinition, DataContainerContext dataContainerContext)
        {
            if (memberDefinition is null)
            {
                throw new ArgumentNullException("memberDefinition");
            }
            // Containers are compared with Equals and the context is not part of the key. A later
            // call with the same container but a different context therefore gets the values
            // cached for the earlier one.
            if (!Equals(container, _container))
            {
                _container = container;
                Clear();
            }
            var dataDefinitionId = memberDefinition.DataDefinition.TypeId;
            if (_sourceDataCache.TryGetValue(dataDefinitionId, out var data))
            {
                return data;
            }
            var dataContainerFacade = CreateDataContainerFacade(container, dataContainerContext);
            // Same variant choice as the single-definition data factory; a context whose
            // calculation process is not a CalculationProcess throws on the cast.
            var variant = dataContainerContext is null ? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant : ((CalculationProcess)dataContainerContext.CalculationProcess).Variant;
            if (!dataContainerFacade.TryGetData(dataDefinitionId, variant, out data))
            {
                data = null;
            }
            _sourceDataCache[dataDefinitionId] = data;
            return data;
        }

        internal virtual DataContainerFacade CreateDataContainerFacade(IDataContainer container, DataContainerContext dataContainerContext)
        {
            return new DataContainerFacade(container, _dataDefinitionFilter, dataContainerContext);
        }
    }
}
