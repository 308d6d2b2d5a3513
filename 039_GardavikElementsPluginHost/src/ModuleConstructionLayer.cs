using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Construction layer instance as exposed to modules.
    /// </summary>
    public class ModuleConstructionLayer : ConstructionLayerBase, IModuleDataContainer
    {
        /// <summary>
        /// The construction layer.
        /// </summary>
        private readonly ConstructionLayer _constructionLayer;

        /// <summary>
        /// The data container facade.
        /// </summary>
        private readonly DataContainerFacade _dataContainerFacade;                 

        /// <summary>Initializes a new instance of the <see cref="ModuleConstructionLayer" /> class.</summary>
        /// <param name="constructionLayer">The construction layer.</param>
        /// <param name="dataContainerFacade">The data container facade.</param>
        internal ModuleConstructionLayer(ConstructionLayer constructionLayer, DataContainerFacade dataContainerFacade)
        {
            // Neither argument is checked; a null layer fails on first property access, except
            // Description, which returns null.
            this._constructionLayer = constructionLayer;
            this._dataContainerFacade = dataContainerFacade;
        }

        /// <summary>Gets the object id.</summary>
        /// <value>The object id.</value>
        public override Guid ObjectId
        {
            get { return this._constructionLayer.ObjectId; }
        }

        /// <summary>Gets the tag number.</summary>
        /// <value>The tag number.</value>
        public override string TagNumber
        {
            get { return this._constructionLayer.TagNumber; }
        }

        /// <summary>Gets the name.</summary>
        /// <value>The name.</value>
        public override string Name
        {
            get { return this._constructionLayer.Name; }
        }

        /// <summary>Gets some additional description</summary>
        /// <value>Decription.</value>
        public override string Description
        {
            // Null-safe because the layer may have no material; the description then is null.
            get { return this._constructionLayer?.Material?.Description; }
        }

        /// <summary>Gets a value indicating whether this instance has aspect data.</summary>
        /// <param name="aspectDefinitionId">The aspect definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="data">The data.</param>
        /// <returns>true if it succeeds, false if it fails.</returns>
        public override bool TryGetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess, out object data)
        {
            // Every calculation-process overload casts to CalculationProcess; any other subtype
            // throws InvalidCastException.
            var variant = ((CalculationProcess)calculationProcess).Variant;
            // Data is looked up per variant of the process; the overloads without a process use
            // the facade's own default.
            return this._dataContainerFacade.TryGetData(aspectDefinitionId, variant, out data);
        }

        /// <summary>Gets the aspect data.</summary>
        /// <param name="aspectDefinitionId">The aspect definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <returns>The aspect.</returns>
        public override object GetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.GetData(aspectDefinitionId, variant);
        }

        /// <summary>Gets a value indicating whether this instance has aspect data.</summary>
        /// <param name="aspectDataType">The type of aspect data.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="data">The data.</param>
        /// <returns>true if it succeeds, false if it fails.</returns>
        public override bool TryGetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess,
            out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.TryGetData(aspectDataType, variant, out data);
        }

        /// <summary>Gets the aspect data.</summary>
        /// <param name="aspectDataType">The type of aspect data.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <returns>The aspect.</returns>
        public override object GetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.GetData(aspectDataType, variant);
        }

        /// <summary>Return whether result data is available for the data definition.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <returns>true if result data is available, false otherwise.</returns>
        public override bool HasResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            // Checks presence only; the value may still be fetched with TryGetResultData.
            return this._dataContainerFacade.HasData(resultDefinitionId, variant);
        }

        /// <summary>Sets the result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="resultData">The result.</param>
        public override void SetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            this._dataContainerFacade.SetData(resultDefinitionId, variant, resultData);
        }

        /// <summary>Sets the result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="resultData">The result.</param>
        public override void SetResultData(Type resultDataType, CalculationProcessBase calculationProcess, object resultData)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            this._dataContainerFacade.SetData(resultDataType, variant, resultData);
        }

        /// <summary>Gets a value indicating whether this instance has result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess,
            out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.TryGetData(resultDefinitionId, variant, out data);
        }

        /// <summary>Gets the result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <returns>The result.</returns>
        public override object GetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.GetData(resultDefinitionId, variant);
        }

        /// <summary>Gets a value indicating whether this instance has result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetResultData(Type resultDataType, CalculationProcessBase calculationProcess,
            out object data)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.TryGetData(resultDataType, variant, out data);
        }

        /// <summary>Gets the result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        /// <returns>The result.</returns>
        public override object GetResultData(Type resultDataType, CalculationProcessBase calculationProcess)
        {
            var variant = ((CalculationProcess)calculationProcess).Variant;
            return this._dataContainerFacade.GetData(resultDataType, variant);
        }

        /// <summary>Gets a value indicating whether this instance has aspect data.</summary>
        /// <param name="aspectDefinitionId">The aspect definition.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetAspectData(Guid aspectDefinitionId, out object data)
        {
            // Aspect and result reads both go to the same facade store, keyed by id or by type.
            return this._dataContainerFacade.TryGetData(aspectDefinitionId, out data);
        }

        /// <summary>Gets the aspect data.</summary>
        /// <param name="aspectDefinitionId">The aspect definition.</param>
        /// <returns>The aspect.</returns>
        public override object GetAspectData(Guid aspectDefinitionId)
        {
            return this._dataContainerFacade.GetData(aspectDefinitionId);
        }

        /// <summary>Gets a value indicating whether this instance has aspect data.</summary>
        /// <param name="aspectDataType">The type of aspect data.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetAspectData(Type aspectDataType, out object data)
        {
            return this._dataContainerFacade.TryGetData(aspectDataType, out data);
        }

        /// <summary>Gets the aspect data.</summary>
        /// <param name="aspectDataType">The type of aspect data.</param>
        /// <returns>The aspect.</returns>
        public override object GetAspectData(Type aspectDataType)
        {
            return this._dataContainerFacade.GetData(aspectDataType);
        }

        /// <summary>Sets the result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="resultData">The result.</param>
        public override void SetResultData(Guid resultDefinitionId, object resultData)
        {
            this._dataContainerFacade.SetData(resultDefinitionId, resultData);
        }

        /// <summary>Sets the result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <param name="resultData">The result.</param>
        public override void SetResultData(Type resultDataType, object resultData)
        {
            this._dataContainerFacade.SetData(resultDataType, resultData);
        }

        /// <summary>Gets a value indicating whether this instance has result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetResultData(Guid resultDefinitionId, out object data)
        {
            return this._dataContainerFacade.TryGetData(resultDefinitionId, out data);
        }

        /// <summary>Gets the result data.</summary>
        /// <param name="resultDefinitionId">The result definition.</param>
        /// <returns>The result.</returns>
        public override object GetResultData(Guid resultDefinitionId)
        {
            return this._dataContainerFacade.GetData(resultDefinitionId);
        }

        /// <summary>Gets a value indicating whether this instance has result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <param name="data">The data.</param>
        public override bool TryGetResultData(Type resultDataType, out object data)
        {
            return this._dataContainerFacade.TryGetData(resultDataType, out data);
        }

        /// <summary>Gets the result data.</summary>
        /// <param name="resultDataType">The type of result data.</param>
        /// <returns>The result.</returns>
        public override object GetResultData(Type resultDataType)
        {
            return this._dataContainerFacade.GetData(resultDataType);
        }

        /// <summary>
        /// Gets a value used for sorting of data containers.
        /// </summary>
        public override double SortNumber => this._constructionLayer.SortNumber;

        /// <summary>
        /// Gets the thickness of this layer instance.
        /// </summary>
        public override double Thickness => (double)this._constructionLayer.Thickness;
        
        /// <summary>
        /// Gets the heat conductivity of this layer instance.
        /// </summary>
        public override double? HeatConductivity => (double?)this._constructionLayer.HeatConductivityMaterial;

        /// <summary>
        /// Gets the heat resistance of this layer instance.
        /// </summary>
        public override double? HeatResistance => (double?)this._constructionLayer.HeatResistanceMaterial;

        /// <summary>
        /// Gets the specific mass of this layer instance.
        /// </summary>
        public override double? SpecificMass => (double?)this._constructionLayer.SpecificMass;

        /// <summary>
        /// Gets the specific heat of this layer instance.
        /// </summary>
        public override double? SpecificHeat => (double?)this._constructionLayer.SpecificHeat;

        /// <summary>
        /// Gets the wrapped data container.
        /// </summary>
        /// <value>
        /// The wrapped data container.
        /// </value>
        public virtual IDataContainer WrappedDataContainer => this._constructionLayer;
    }
}
