/*
 * Reads, for one data container, the single data object stored under the data definition that the
 * paired type factory tracks, and turns it into a number on request. CreateTarget first checks
 * that the container sits at the coupling level the type factory's specification expects. It then
 * reads through a facade for a variant taken from the calculation context, or from the current
 * project version when there is no context. TryGetSourceData and GetNumericPropertyValue return
 * data only for members of that same definition. The class keeps no state between calls, so Clear
 * has nothing to do.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class DataFactoryForSingleDataDefinition : IDataFactory
    {
        private readonly DataTypeFactoryForSingleDataDefinition _dataTypeFactory;
        private readonly DataDefinitionFilter _dataDefinitionFilter;
        private readonly SourceToTargetConverter _sourceToTargetConverter;

        public DataFactoryForSingleDataDefinition(DataTypeFactoryForSingleDataDefinition dataTypeFactory, DataDefinitionFilter dataDefinitionFilter, SourceToTargetConverter sourceToTargetConverter)
        {
            _dataTypeFactory = dataTypeFactory;
            _dataDefinitionFilter = dataDefinitionFilter;
            _sourceToTargetConverter = sourceToTargetConverter;
        }

        public virtual object CreateTarget(IDataContainer container, DataContainerContext dataContainerContext)
        {
            if (container is null)
            {
                throw new ArgumentNullException("container");
            }
            // The type factory must have received a table configuration first, because
            // SetTableConfiguration is the only place where CouplingSpecification is assigned.
            if (!_dataTypeFactory.CouplingSpecification.IsCorrespondingDataContainer(container))
            {
                throw new InvalidOperationException("Non-matching level between data container and output model");
            }
            return GetTargetFromSingleDataDefinition(container, dataContainerContext);
        }

        private object GetTargetFromSingleDataDefinition(IDataContainer container, DataContainerContext dataContainerContext)
        {
            var dataContainerFacade = CreateDataContainerFacade(container, dataContainerContext);
            // With a context, its calculation process is cast to CalculationProcess, and the cast
            // throws InvalidCastException for any other type; without one, the variant comes from
            // the project manager resolved through the service locator.
            var variant = dataContainerContext is null ? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant : ((CalculationProcess)dataContainerContext.CalculationProcess).Variant;
            // Whatever the out parameter holds after a failed lookup is replaced, so "no data"
            // always reaches the caller as null.
            if (!dataContainerFacade.TryGetData(_dataTypeFactory.DataDefinitionId, variant, out var target))
            {
                target = null;
            }
            return target;
        }

        /// <summary>
        /// Internal virtual seam that builds the facade from the shared definition filter;
        /// overriding it changes where the data is read from.
        /// </summary>
        internal virtual DataContainerFacade CreateDataContainerFacade(IDataContainer container, DataContainerContext dataContainerContext)
        {
            return new DataContainerFacade(container, _dataDefinitionFilter, dataContainerContext);
        }

        public void Clear()
        {
            // Stateless
        }

        public virtual bool TryGetSourceData(IDataContainer container, MemberDefinition memberDefinition, DataContainerContext dataContainerContext, out object data)
        {
            if (memberDefinition is null)
            {
                throw new ArgumentNullException("memberDefinition");
            }
            // A member from another data definition gives null and false without touching the
            // container. For a matching member the checks in CreateTarget still run, so a
            // container at the wrong level throws here too.
            data = _dataTypeFactory.DataDefinitionId == memberDefinition.DataDefinition.TypeId ? CreateTarget(container, dataContainerContext) : null;
            return data != null;
        }

        /// <summary>
        /// Returns null both for a foreign member and when nothing is stored; the conversion runs
        /// only on data that was found.
        /// </summary>
        public double? GetNumericPropertyValue(IDataContainer container, MemberDefinition memberDefinition, DataContainerContext dataContainerContext)
        {
            if (!TryGetSourceData(container, memberDefinition, dataContainerContext, out var value))
            {
                return null;
            }
            return _sourceToTargetConverter.ConvertValueToNumeric(memberDefinition, value);
        }
    }
}
