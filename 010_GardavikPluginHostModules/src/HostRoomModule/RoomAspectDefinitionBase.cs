/*
 * Abstract aspect definition for room data: it fixes the non-template flag, caption, type
 * identifier and room-level coupling, and leaves creating the RoomDataBase instance to subclasses.
 */
using System;
using System.ComponentModel.Composition;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostRoomModule
{
	[Visible(false)]
	public abstract class RoomAspectDefinitionBase : AspectDefinition<RoomDataBase>
	{
		/// <summary>
		/// Re-declared abstract, so every concrete room aspect must supply its own data object.
		/// </summary>
		protected abstract override RoomDataBase CreateTypedAspectData();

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
				return Properties.Resources.RoomAspect;
			}
		}

		public override Guid TypeId { get; } = new Guid("28A09684-D66C-49FE-92A0-7950687A9C10");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
