/*
 * Module base whose Init creates one room aspect definition through the subclass factory, adds it
 * to AspectDefinitions and then exposes it; it offers no calculation or report and requires no
 * external definitions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostRoomModule
{
	public abstract class RoomModuleBase : ModuleBase
	{
		RoomAspectDefinitionBase _roomAspectDefinition;

		protected internal abstract RoomAspectDefinitionBase CreateRoomAspectDefinition();

		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			// Init must run before GetExposedDefinitions, otherwise the field is still null and
			// the iterator yields null.
			_roomAspectDefinition = CreateRoomAspectDefinition();
			AspectDefinitions.Add(_roomAspectDefinition);
		}
		
		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			yield return _roomAspectDefinition;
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
