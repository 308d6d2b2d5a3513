/*
 * Adapts a project version and its data container facade to the plugin framework's project base
 * class, so plugins can read project identity and read or write aspect and result data. Identity
 * properties are read from the wrapped project version on every access rather than copied. Data
 * calls are handed to the facade, keyed either by a definition Guid or by a data type. Overloads
 * taking a calculation process cast it to CalculationProcess and pass its Variant to scope the
 * data; the other overloads call the facade with no variant. Aspect and result lookups go through
 * the same facade methods, so this class itself draws no line between the two kinds.
 */
using System;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.PluginHost
{

    /// <summary>
    /// Holds no data of its own: every member reads through one of the two references set at
    /// construction.
    /// </summary>
    public class ModuleProject : Plugin.Framework.ProjectBase, IModuleDataContainer
    {
        /// <summary>
        /// Source of identity fields, and also the object exposed as the wrapped data container.
        /// </summary>
        private readonly ProjectVersion _projectVersion;
        /// <summary>
        /// Target of every aspect and result read or write.
        /// </summary>
        private readonly DataContainerFacade _dataContainerFacade;

        /// <summary>
        /// Internal, so only code in this assembly can create instances; both references are stored
        /// as given.
        /// </summary>
        internal ModuleProject(ProjectVersion projectVersion, DataContainerFacade dataContainerFacade)
        {
            _projectVersion = projectVersion;
            _dataContainerFacade = dataContainerFacade;
        }

        #region IProject Members

        public override Guid ObjectId
        {
            get { return _projectVersion.ObjectId; }
        }

        public override string TagNumber
        {
            get { return _projectVersion.TagNumber; }
        }

        public override string Name
        {
            get { return _projectVersion.Name; }
        }

        public override string Description
        {
            get { return _projectVersion.Description; }
        }

        public override bool TryGetAspectData(Guid aspectDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess, out object data)
        {
            // The cast requires the framework's process to be this host's CalculationProcess:
            // another subclass throws InvalidCastException, and a null process passes the cast but
            // throws NullReferenceException when Variant is read.
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.TryGetData(aspectDefinitionId, variant, out data); ;
        }

        /// <summary>
        /// Unlike the Try form, this returns the value directly; what happens when no data exists
        /// is decided by the facade's GetData.
        /// </summary>
        public override object GetAspectData(Guid aspectDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;

            return _dataContainerFacade.GetData(aspectDefinitionId, variant);
        }

        /// <summary>
        /// Type-keyed form: the data's type stands in for the definition Guid, with the same
        /// variant scoping as above.
        /// </summary>
        public override bool TryGetAspectData(Type aspectDataType, Plugin.Framework.CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(aspectDataType, variant, out data);
        }

        public override object GetAspectData(Type aspectDataType, Plugin.Framework.CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(aspectDataType, variant);
        }

        /// <summary>
        /// Only result data gets an existence check, and only in this variant-scoped form; it maps
        /// to the facade's HasData with the same key and variant as the getters.
        /// </summary>
        public override bool HasResultData(Guid resultDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.HasData(resultDefinitionId, variant);
        }

        /// <summary>
        /// Writes go through SetData with the same key and variant, so a later read with matching
        /// arguments goes to the same facade entry.
        /// </summary>
        public override void SetResultData(Guid resultDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            _dataContainerFacade.SetData(resultDefinitionId, variant, resultData);
        }

        public override void SetResultData(Type resultDataType, Plugin.Framework.CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            _dataContainerFacade.SetData(resultDataType, variant, resultData);
        }

        public override bool TryGetResultData(Guid resultDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(resultDefinitionId, variant, out data);
        }

        public override object GetResultData(Guid resultDefinitionId, Plugin.Framework.CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(resultDefinitionId, variant);
        }

        public override bool TryGetResultData(Type resultDataType, Plugin.Framework.CalculationProcessBase calculationProcess, out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(resultDataType, variant, out data);
        }

        public override object GetResultData(Type resultDataType, Plugin.Framework.CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(resultDataType, variant);
        }

        /// <summary>
        /// From here on the overloads take no calculation process and call the facade without a
        /// variant argument.
        /// </summary>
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

        /// <summary>
        /// Variant-free write, paired with the variant-free getters below.
        /// </summary>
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

        /// <summary>
        /// Read from the project version like the other identity properties.
        /// </summary>
        public override string Version
        {
            get { return _projectVersion.Version; }
        }

        #endregion

        #region IModuleDataContainer Members

        /// <summary>
        /// Returns the project version itself, not the facade, as the IModuleDataContainer view; it
        /// is virtual so a subclass can expose a different container.
        /// </summary>
        public virtual IDataContainer WrappedDataContainer
        {
            get { return _projectVersion; }
        }

        #endregion
    }
}
