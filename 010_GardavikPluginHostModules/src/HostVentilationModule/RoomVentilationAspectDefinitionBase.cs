/*
 * Abstract aspect definition for room ventilation data: non-template, caption read from resources,
 * constant type identifier and room-level coupling; subclasses provide the RoomVentilationDataBase
 * object.
 */
using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
	[Visible(false)]
	public abstract class RoomVentilationAspectDefinitionBase : AspectDefinition<RoomVentilationDataBase>
	{
		protected abstract override RoomVentilationDataBase CreateTypedAspectData();

		public override Boolean IsTemplate
		{
			get
			{
				return false;
			}
		}

		public override String Caption
		{
			get
			{
				return Properties.Resources.RoomVentilationAspect;
			}
		}

		public override Guid TypeId { get; } = new Guid("FD1F21C0-53E7-4069-8AB4-C9FAD6DAE4A1");

		/// <summary>
		/// Same coupling level as the room aspect, but a different TypeId.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
