/*
 * Module base whose Init builds one room ventilation and one building-part ventilation aspect
 * definition through subclass factories, adds both to AspectDefinitions and exposes them in that
 * order. It has no calculation, no default report and no required external definitions, and the
 * externalDefinitions argument goes unused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
	public abstract class NativeVentilationModuleBase : ModuleBase
	{
		RoomVentilationAspectDefinitionBase _roomVentilationAspectDefinition;
		BuildingPartVentilationAspectDefinitionBase _buildingPartVentilationAspectDefinition;

		protected internal abstract RoomVentilationAspectDefinitionBase CreateRoomVentilationAspectDefinition();
		protected internal abstract BuildingPartVentilationAspectDefinitionBase CreateBuildingPartVentilationAspectDefinition();

		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			// The room definition is created and added before the building-part one;
			// GetExposedDefinitions yields them in the same order, and both fields stay null until
			// Init has run.
			_roomVentilationAspectDefinition = CreateRoomVentilationAspectDefinition();
			AspectDefinitions.Add(_roomVentilationAspectDefinition);
			_buildingPartVentilationAspectDefinition = CreateBuildingPartVentilationAspectDefinition();
			AspectDefinitions.Add(_buildingPartVentilationAspectDefinition);
		}

		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			yield return _roomVentilationAspectDefinition;
			yield return _buildingPartVentilationAspectDefinition;
		}

		public override CalculationDefinitionBase CalculationDefinition
		{
			get
			{
				return null;
			}
		}

		public override ReportDefinitionBase DefaultReportDefinition
		{
			get
			{
				return null;
			}
		}

		public override IEnumerable<Type> RequiredExternalDefinitionTypes { get; } = new Type[] { };
	}
}
