/*
 * Exposes a host construction to plugins as a plugin-framework construction. Identity is read from
 * the wrapped Construction, and all aspect and result data goes through a DataContainerFacade.
 * Overloads that take a calculation process cast it to the host CalculationProcess and pass its
 * Variant to the facade, while the others call the facade without a variant. The construction type
 * comes from a fixed enum mapping. The layers are returned as the plugin wrappers stored in each
 * host layer's ModuleDataContainer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PluginLayer=Gardavik.Plugin.Framework;
using WrappedLayer=Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using ProjectManagementModel=Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using PluginFrameworkLayer=Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.PluginHost
{
	public class ModuleConstruction : PluginLayer.ConstructionBase, PluginFrameworkLayer.IModuleDataContainer
	{
		private readonly DataContainerFacade _dataContainerFacade;

		/// <summary>
		/// The wrapped construction is kept in the public Construction property rather than a
		/// private field, so host code can reach it directly as well as through
		/// WrappedDataContainer.
		/// </summary>
		internal ModuleConstruction(WrappedLayer.Construction construction, DataContainerFacade dataContainerFacade)
		{
			Construction = construction;

			_dataContainerFacade = dataContainerFacade;
		}

		public WrappedLayer.Construction Construction { get; }
		public override Guid ObjectId => Construction.ObjectId;
		public override string TagNumber => Construction.TagNumber;
		public override string Name => Construction.Name;
		public override string Description => Construction.Description;

		/// <summary>
		/// A null process, or one that is not a host CalculationProcess, fails before the facade is
		/// reached; the variant scopes the lookup. The same holds for every process-taking overload
		/// below.
		/// </summary>
		public override bool TryGetAspectData(Guid aspectDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(aspectDefinitionId, variant, out data);
		}

		public override object GetAspectData(Guid aspectDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(aspectDefinitionId, variant);
		}

		public override bool TryGetAspectData(Type aspectDataType, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(aspectDataType, variant, out data);
		}

		public override object GetAspectData(Type aspectDataType, PluginLayer.CalculationProcessBase calculationProcess)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(aspectDataType, variant);
		}

		/// <summary>
		/// Checks whether result data exists for this definition id in the process's variant.
		/// </summary>
		public override bool HasResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.HasData(resultDefinitionId, variant);
		}

		/// <summary>
		/// Result writes are keyed by definition id here and by data type in the next overload,
		/// both under the process's variant.
		/// </summary>
		public override void SetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, object resultData)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			_dataContainerFacade.SetData(resultDefinitionId, variant, resultData);
		}

		public override void SetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess, object resultData)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			_dataContainerFacade.SetData(resultDataType, variant, resultData);
		}

		public override bool TryGetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(resultDefinitionId, variant, out data);
		}

		public override object GetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(resultDefinitionId, variant);
		}

		public override bool TryGetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(resultDataType, variant, out data);
		}

		public override object GetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess)
		{
			ProjectManagementModel.Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(resultDataType, variant);
		}

		/// <summary>
		/// Variant-free overloads: the facade is called without a variant and decides what data
		/// they see.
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
		/// Reads the host type from Construction.Data on every access, so an unmapped host value
		/// throws from the conversion below each time.
		/// </summary>
		public override PluginLayer.ConstructionType ConstructionType => ToPluginFrameworkConstructionType(Construction.Data.Type);

		/// <summary>
		/// The out value is null, not empty, when the host reports no sorted layers, so callers
		/// must check the return value before enumerating.
		/// </summary>
		public override bool TryGetLayers(out IEnumerable<PluginLayer.ConstructionLayerBase> layers)
		{
			bool result = Construction.TryGetSortedLayers(out IEnumerable<WrappedLayer.ConstructionLayer> wrappedLayers);
			// The Select is deferred: layers are mapped when enumerated, and each must carry a
			// ConstructionLayerBase as its ModuleDataContainer or the cast throws.
			layers = result ? wrappedLayers.Select(x => (PluginLayer.ConstructionLayerBase) x.ModuleDataContainer) : null;            
			return result;
		}

		/// <summary>
		/// Returns the same object as Construction, typed as the host data container interface.
		/// </summary>
		public virtual PluginFrameworkLayer.IDataContainer WrappedDataContainer => Construction;

		/// <summary>
		/// Seven host types map one to one onto plugin types of the same name, for example
		/// SlopingRoof to SlopingRoof. Any other value, including an undefined integer cast to the
		/// enum, throws ArgumentOutOfRangeException naming the parameter.
		/// </summary>
		internal static PluginLayer.ConstructionType ToPluginFrameworkConstructionType(WrappedLayer.ConstructionType constructionType)
		{
			switch (constructionType)
			{
				case WrappedLayer.ConstructionType.Floor:
					return PluginLayer.ConstructionType.Floor;
				case WrappedLayer.ConstructionType.FlatRoof:
					return PluginLayer.ConstructionType.FlatRoof;
				case WrappedLayer.ConstructionType.SlopingRoof:
					return PluginLayer.ConstructionType.SlopingRoof;
				case WrappedLayer.ConstructionType.Wall:
					return PluginLayer.ConstructionType.Wall;
				case WrappedLayer.ConstructionType.Panel:
					return PluginLayer.ConstructionType.Panel;
				case WrappedLayer.ConstructionType.Window:
					return PluginLayer.ConstructionType.Window;
				case WrappedLayer.ConstructionType.Door:
					return PluginLayer.ConstructionType.Door;
				default:
					throw new ArgumentOutOfRangeException(nameof(constructionType));
			}
		}
	}
}
