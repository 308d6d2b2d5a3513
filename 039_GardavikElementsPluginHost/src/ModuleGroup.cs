/*
 * Adapts a domain-model Group to the plugin framework's GroupBase so plugin calculations can read
 * aspect data and read or write result data on it. Identity members such as ObjectId, TagNumber,
 * Name and Tag are read straight from the wrapped group on each access. Every data call is
 * forwarded to the DataContainerFacade given at construction. Calls that take a calculation
 * process first pull that process's Variant and pass it on, so reads and writes target that
 * variant, while calls without a process leave the variant choice to the facade. Child data
 * containers come from the group factory.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using System;
using System.Collections.Generic;
using DataContainerBase = Gardavik.Plugin.Framework.DataContainerBase;

namespace Gardavik.Elements.PluginHost
{
    public class ModuleGroup : GroupBase, IModuleDataContainer
    {
        /// <summary>
        /// The wrapped group; it supplies identity, the definition id and the IDataContainer
        /// exposed as WrappedDataContainer.
        /// </summary>
        private readonly Group _group;
        private readonly GroupFactoryExtended _groupFactory;
        /// <summary>
        /// Holds the aspect and result data for this group; every data member below goes through it
        /// and nothing is cached in this class.
        /// </summary>
        private readonly DataContainerFacade _dataContainerFacade;

        /// <summary>
        /// Internal, so instances are only built inside this assembly; none of the three arguments
        /// is checked for null, so a null only shows up on first use of the member that needs it.
        /// </summary>
        internal ModuleGroup(Group group, GroupFactoryExtended groupFactory, DataContainerFacade dataContainerFacade)
        {
            _group = group;
            _groupFactory = groupFactory;
            _dataContainerFacade = dataContainerFacade;
        }

        public override Guid ObjectId => _group.ObjectId;

        public override string TagNumber => _group.TagNumber;

        /// <summary>
        /// Name and Description are read through the NamedDomainObject view of the group rather
        /// than through Group directly.
        /// </summary>
        public override string Name => ((NamedDomainObject)_group).Name;

        public override string Description => ((NamedDomainObject)_group).Description;

        public override string Tag => _group.Tag;

        /// <summary>
        /// A plugin sees the group as calculated exactly when the group is flagged for use in
        /// calculations.
        /// </summary>
        public override bool Calculated => _group.UseInCalculations;

        public override bool TryGetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess, out object data)
        {
            // The direct cast means only a CalculationProcess, or a subclass of it, is accepted;
            // any other CalculationProcessBase throws InvalidCastException before the facade is
            // reached. The same holds for every overload below that takes a process.
            var variant = ((CalculationProcess)calculationProcess).Variant;

            // Aspect and result reads call the same facade methods, so for a given id and variant
            // TryGetAspectData and TryGetResultData ask the facade exactly the same question.
            return _dataContainerFacade.TryGetData(aspectDefinitionId, variant, out data);
        }

        public override object GetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.GetData(aspectDefinitionId, variant);
        }

        public override bool TryGetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.TryGetData(aspectDataType, variant, out data);
        }

        public override object GetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.GetData(aspectDataType, variant);
        }

        public override bool HasResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            // Reports whether the facade holds data for this id in the process's variant, without
            // reading the value.
            return _dataContainerFacade.HasData(resultDefinitionId, variant);
        }

        /// <summary>
        /// Writes go to the process's variant, so a result stored here is only seen by reads that
        /// pass a process with that same variant, or by active-variant reads when that variant is
        /// the active one.
        /// </summary>
        public override void SetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            _dataContainerFacade.SetData(resultDefinitionId, variant, resultData);
        }

        public override void SetResultData(Type resultDataType, CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            _dataContainerFacade.SetData(resultDataType, variant, resultData);
        }

        public override bool TryGetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.TryGetData(resultDefinitionId, variant, out data);
        }

        public override object GetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.GetData(resultDefinitionId, variant);
        }

        public override bool TryGetResultData(Type resultDataType, CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.TryGetData(resultDataType, variant, out data);
        }

        public override object GetResultData(Type resultDataType, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.GetData(resultDataType, variant);
        }

        #region Interface methods which operate on the active variant only

        public override bool TryGetAspectData(Guid aspectDefinitionId, out object data)
        {
            return _dataContainerFacade.TryGetData(aspectDefinitionId, out data);
        }

        public override object GetAspectData(Guid aspectDefinitionId)
        {
            return _dataContainerFacade.GetData(aspectDefinitionId);
        }

        public override bool TryGetAspectData(Type aspectDataType, out object data)
        {
            return _dataContainerFacade.TryGetData(aspectDataType, out data);
        }

        public override object GetAspectData(Type aspectDataType)
        {
            return _dataContainerFacade.GetData(aspectDataType);
        }

        public override void SetResultData(Guid resultDefinitionId, object resultData)
        {
            _dataContainerFacade.SetData(resultDefinitionId, resultData);
        }

        public override void SetResultData(Type resultDataType, object resultData)
        {
            _dataContainerFacade.SetData(resultDataType, resultData);
        }

        public override bool TryGetResultData(Guid resultDefinitionId, out object data)
        {
            return _dataContainerFacade.TryGetData(resultDefinitionId, out data);
        }

        public override object GetResultData(Guid resultDefinitionId)
        {
            return _dataContainerFacade.GetData(resultDefinitionId);
        }

        public override bool TryGetResultData(Type resultDataType, out object data)
        {
            return _dataContainerFacade.TryGetData(resultDataType, out data);
        }

        public override object GetResultData(Type resultDataType)
        {
            return _dataContainerFacade.GetData(resultDataType);
        }
        #endregion

        #region IModuleDataContainer

        /// <summary>
        /// Virtual, so a subclass can expose a different container; by default it hands out the
        /// wrapped group object itself.
        /// </summary>
        public virtual IDataContainer WrappedDataContainer => _group;

        #endregion

        /// <summary>
        /// Read from the group's DefinitionId rather than its ObjectId.
        /// </summary>
        public override Guid GroupDefinitionId => _group.DefinitionId;

        /// <summary>
        /// Asks the factory for this group's containers on every call; whether the result is reused
        /// depends on the factory.
        /// </summary>
        public override IEnumerable<DataContainerBase> GetDataContainers() => _groupFactory.GetDataContainers(_group);
    }
}
