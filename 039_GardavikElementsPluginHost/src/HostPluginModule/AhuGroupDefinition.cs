using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// The group is used internally and has no data container coupling, so it never takes part in
	/// relevance calculation.
	/// </summary>
	[Visible( false, true )]
	public class AhuGroupDefinition : GroupDefinitionBase
	{
		public override String Caption => Resources.Caption_BuildingSimulationAhuGroups;

		public override CouplingSpecification DataContainerCouplingSpecification =>
			CouplingSpecificationFactory.CreateCouplingSpecification( CouplingLevel.None );

		public override Boolean CalculatedIsRelevant => false;

		/// <summary>
		/// Returns a group containing an Ahu and only an Ahu with the specified uniqueAhuNumber.
		/// </summary>
		public GroupBase GetOrCreateAhuGroup( ModuleBase module, Int32 uniqueAhuNumber, IUniqueNumbers? uniqueNumbers ) =>
			CreateConverter().GetOrCreateGroup( module, uniqueAhuNumber, uniqueNumbers );

		/// <summary>
		/// Each call builds a new converter bound to this definition and the unique-number lookup
		/// below.
		/// </summary>
		public virtual UniqueObjectToGroupConverter<Ahu> CreateConverter() =>
			new( this, GetAhu );

		/// <summary>
		/// Resolves a unique number to its Ahu through the supplied lookup.
		/// </summary>
		private static Ahu GetAhu( Int32 uniqueNumber, IUniqueNumbers uniqueNumbers ) => uniqueNumbers.GetAhu( uniqueNumber );

		/// <summary>
		/// Returns the Ahu with the lowest unique number in the specified group.
		/// </summary>
		public Ahu GetAhu( GroupBase group, IEnumerable<Ahu> ahus ) =>
			CreateConverter().GetUniqueObject( group, ahus ).Item1;

		/// <inheritdoc />
		public override Guid TypeId { get; } = new( "EABFD773-A9E0-4A55-AE34-BC709AAC1644" );
	}
}
