using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// RoomEditableAspectDefinition.
	/// </summary>
	[ Visible( false ) ]
	public class RoomEditableAspectDefinition : AspectDefinition<RoomEditableData>
	{
		/// <summary>
		/// Indicates whether the "aspect" data shall be serialized or not.
		/// An aspect is used as a template aspect when the IsTemplate property of the aspect is "true".
		/// Template aspects are not serialized!
		/// </summary>
		public override bool IsTemplate
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Initializes data when no data was loaded or the data doesn't match the aspect's actual state.
		/// </summary>
		/// <returns>
		/// The typed aspect data.
		/// </returns>
		protected override RoomEditableData CreateTypedAspectData()
		{
			// Fresh data is created each time; binding it to a room happens elsewhere.
			return new RoomEditableData();
		}

		/// <summary>
		/// Gets the coupling specification.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } =
				CouplingSpecificationFactory.CreateCouplingSpecification( CouplingLevel.Room );

		/// <summary>
		/// Identifies the type of this aspect.
		/// The value of this property is a fixed GUID that identifies this aspect type technically.
		/// </summary>
		public override Guid TypeId { get; } = new Guid( "6ACC54CD-22D3-4FFC-8F25-5ED3250B6300" );
	}
}
