using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.Properties;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// Class the extents the building simulation calculation engine support by adding Epg-related information without polluting the building simulation calculation engine.
	/// </summary>
	public class EpgCalculationSupport
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EpgCalculationSupport" /> class.
		/// </summary>
		/// <param name="calculation">The calculation.</param>
		public EpgCalculationSupport(EpgCalculation calculation)
		{
			// Remember the calculation object
			Calculation = calculation;

			// Store a reference to the project since it is often needed to reference it in the rest of the code base
			Project = Calculation.CurrentProject;

			// Store a reference to the calculated building
			CalculatedBuilding = Calculation.CalculatedBuilding;

			// Determine the relationships between the simulation cluster model and the EPG Mapping model
			InitializeEpgRoomGrouping();

			// Determine the heating systems in the building simulation cluster model and how they relate to EPG heating systems
			HeatingSystems = new List<EpgHeatingSystem>();
			// Heating must be determined first. Solar heating systems are derived from
			// HeatingSystems further down, and a building without heating aborts the calculation.
			DetermineHeatingSystems();

			// If there are no heating systems then stop the calculation
			if (HeatingSystems.Count == 0)
			{
				throw new EpgCalculationException(Resources.ContainsNoHeating, this);
			}

			// Determine the coolingsystems in the building simulation cluster model and how they relate to EPG cooling systems
			CoolingSystems = new List<EpgCoolingSystem>();
			// Cooling is optional. A zone without cooling generation or local cooling is simply
			// not added to any cooling system.
			DetermineCoolingSystems();

			// Determine the dhw systems in the building simulation cluster model and how they relate to EPG dhw systems
			DhwSystems = new List<EpgDhwSystem>();
			DetermineDhwSystems();

			// Determine the solar systems in the building simulation cluster model and how they relate to EPG solar systems
			SolarSystems = new List<EpgSolarSystem>();
			// Heating solar systems are created first, and DHW solar systems then attach to them
			// when they share a solar generator. Reversing these two calls would make
			// DetermineSolarHeatingSystems throw, because SolarSystems would no longer be empty.
			DetermineSolarHeatingSystems();
			DetermineSolarDhwSystems();

			// Determine the pv systems in the building simulation cluster model and how they relate to EPG pv systems
			PvSystems = new List<EpgPvSystem>();
			// This must follow the solar systems, because the PV number offset is taken from the
			// solar count on first use.
			DeterminePvSystems();

			// Determine the ventilation systems in the building simulation cluster model and how they relate to EPG ventilation systems
			VentilationSystems = new List<EpgVentilationSystem>();
			DetermineVentilationSystems();
		}

		#region Epg room grouping

		/// <summary>
		/// Initializes the inbuilt EPG room grouping. That is, group rooms to zones, spaces, and subspaces, and determine relevant room properties usable for the rest of the EPG calculation.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		private void InitializeEpgRoomGrouping()
		{
			// Ensure that there are no rooms that aren't associated to an epg zone
			AssociateUnassociatedRooms();

			// Initialize the EPG mapping model
			InitializeEpgMappingModel();
		}

		/// <summary>
		/// Associates any unassociated rooms to a single zone
		/// </summary>
		private void AssociateUnassociatedRooms()
		{
			// Create one single zone and associate all rooms that are not yet attached to a zone to this zone
			// This allows us to remove complicated checks for missing connections from the rest of the code
			foreach (var room in CalculatedRooms.Where(room => !Project.EpgSpaces.Any(space => space.IsAssociatedToRoom(room))).ToList())
			{
				// Each unlinked room gets its own new space. The rooms are not collected into one
				// shared zone.
				var newSpace = Project.CreateEpgSpace();
				newSpace.AssociateRoom(room);
				Logger.WarnFormat(Resources.RoomNotLinkedToZoneFormat, room, newSpace);
			}
		}

		/// <summary>
		/// Based on the zone grouping of <see cref="Room"/> objects, determines how the rooms should be represented in EPG. 
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentOutOfRangeException">The room grouping is unknown.</exception>
		private void InitializeEpgMappingModel()
		{
			// Define an empty collection of calculated spaces
			CalculatedSpaces = new List<EpgSpace>();

			// Add all parameters to the collection of calculated spaces
			foreach (var space in Project.EpgSpaces.Where(space => space.HasAtLeastOneRoom).OrderBy(space => space.SpaceNumber, new AlphanumericStringComparer()).ThenBy(space => space.Name, new AlphanumericStringComparer()))
			{
				if (!space.HasValidRoomCollection)
				{
					throw new EpgCalculationException(String.Format(Resources.ZoneContainsErrorsFormat, space), this);
				}

				EpgSpace projectSpace;
				switch (space.SpaceType(Calculation.CurrentProject.CurrentVariant))
				{
					case EpgSpaceType.Zone:
						// Zones have a second room check on their zone data, on top of the general
						// check above.
						if (!space.ZoneData.HasValidRoomCollection)
						{
							throw new EpgCalculationException(String.Format(Resources.ZoneContainsErrorsFormat, space), this);
						}
						projectSpace = new EpgZone(this, space);
						break;
					case EpgSpaceType.UnheatedSpace:
						projectSpace = new EpgUnheatedSpace(this, space);
						break;
					case EpgSpaceType.Sunspace:
						projectSpace = new EpgSunspace(this, space);
						break;
					case EpgSpaceType.StronglyVentilatedSpace:
						projectSpace = new EpgStronglyVentilatedSpace(this, space);
						break;
					case EpgSpaceType.HeatedSpace:
						projectSpace = new EpgHeatedSpace(this, space);
						break;
					// A space whose type was never set cannot be mapped, so the calculation stops
					// with a user-facing message instead of the generic range error below.
					case EpgSpaceType.Undefined:
						throw new EpgCalculationException(String.Format(Resources.ZoneDoesNotContainSpacesFormat, space), this);
					default:
						throw new ArgumentOutOfRangeException();
				}

				CalculatedSpaces.Add(projectSpace);
			}
		}

		/// <summary>
		/// Gets the calculated rooms.
		/// </summary>
		public IEnumerable<Room> CalculatedRooms
		{
			get
			{
				// Only rooms that are calculated take part. Other rooms are ignored by the
				// grouping and by every later step.
				return CalculatedBuilding.Rooms.Where(room => room.IsCalculated(true));
			}
		}

		/// <summary>
		/// Gets the associated epg space of the specified room.
		/// </summary>
		/// <param name="room">The room.</param>
		/// <returns>
		/// The associated epg space.
		/// </returns>
		public EpgSpace GetAssociatedSpace(Room room)
		{
			// This returns null when no calculated space holds the room.
			return CalculatedSpaces.FirstOrDefault(space => space.IsAssociatedRoom(room));
		}

		/// <summary>
		/// Gets the calculated spaces.
		/// </summary>
		public IList<EpgSpace> CalculatedSpaces { get; private set; }

		/// <summary>
		/// Gets the unique epg space number associated with the specified <see cref="EpgSpace" />.
		/// </summary>
		/// <param name="space">The space.</param>
		public int GetUniqueEpgSpaceNumber(EpgSpace space)
		{
			return Calculation.UniqueNumbers.GetUniqueEpgSpaceNumber(space.ProjectSpace);
		}

		/// <summary>
		/// Gets the epg space that corresponds with <see cref="EpgSpace"/> number that was previously determined by <see cref="GetUniqueEpgSpaceNumber"/>.
		/// </summary>
		/// <param name="spaceNumber">The space number.</param>
		public EpgSpace GetEpgSpace(int spaceNumber)
		{
			var projectSpace = Calculation.UniqueNumbers.GetEpgSpace(spaceNumber);
			// First throws when the number has no matching calculated space, unlike the
			// index-based lookups, which return null.
			return CalculatedSpaces.First(space => space.ProjectSpace == projectSpace);
		}

		#endregion

		#region Calculated zones (associated to heating systems)

		private IEnumerable<EpgZone> _calculatedZones;

		/// <summary>
		/// Gets the calculated zones.
		/// </summary>
		public IEnumerable<EpgZone> CalculatedZones => _calculatedZones ?? (_calculatedZones = CalculatedSpaces.Select(space => space as EpgZone).Where(sub => sub != null).ToList());

		#endregion

		#region Calculated unheatedspaces

		private IEnumerable<EpgUnheatedSpace> _calculatedUnheatedSpaces;

		/// <summary>
		/// Gets the calculated unheated spaces.
		/// </summary>
		public IEnumerable<EpgUnheatedSpace> CalculatedUnheatedSpaces => _calculatedUnheatedSpaces ?? (_calculatedUnheatedSpaces = CalculatedSpaces.Select(space => space as EpgUnheatedSpace).Where(sub => sub != null).ToList());

		#endregion

		#region Calculated sunspaces

		private IEnumerable<EpgSunspace> _calculatedSunspaces;

		/// <summary>
		/// Gets the calculated sunspaces.
		/// </summary>
		public IEnumerable<EpgSunspace> CalculatedSunspaces => _calculatedSunspaces ?? (_calculatedSunspaces = CalculatedSpaces.Select(space => space as EpgSunspace).Where(sub => sub != null).ToList());

		#endregion

		#region Calculated stronglyventilatedspaces

		private IEnumerable<EpgStronglyVentilatedSpace> _calculatedStronglyVentilatedSpaces;

		/// <summary>
		/// Gets the calculated strongly ventilated space.
		/// </summary>
		public IEnumerable<EpgStronglyVentilatedSpace> CalculatedStronglyVentilatedSpaces => _calculatedStronglyVentilatedSpaces ?? (_calculatedStronglyVentilatedSpaces = CalculatedSpaces.Select(space => space as EpgStronglyVentilatedSpace).Where(sub => sub != null).ToList());

		#endregion

		#region Calculated heatedspaces (associated to heating generations)

		private IEnumerable<EpgHeatedSpace> _calculatedHeatedSpaces;

		/// <summary>
		/// Gets the calculated heated spaces.
		/// </summary>
		public IEnumerable<EpgHeatedSpace> CalculatedHeatedSpaces => _calculatedHeatedSpaces ?? (_calculatedHeatedSpaces = CalculatedSpaces.Select(space => space as EpgHeatedSpace).Where(sub => sub != null).ToList());

		#endregion

		#region EpgHeatingSystems

		/// <summary>
		/// Gets the heating systems.
		/// </summary>
		public IList<EpgHeatingSystem> HeatingSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG heating system number associated with the specified <see cref="HeatingSystems" />.
		/// </summary>
		/// <param name="heatingSystem">The heating system.</param>
		/// <exception cref="EpgCalculationException">When the unique heating system number can't be determined.</exception>
		public int GetUniqueEpgHeatingSystemNumber(EpgHeatingSystem heatingSystem)
		{
			// Numbers are 1-based positions in HeatingSystems. An item that is not in the list
			// gives IndexOf -1, which becomes 0 and is rejected.
			var heatingSystemNumber = HeatingSystems.IndexOf(heatingSystem) + 1;
			if (heatingSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineUniqueHeatingSystem, this);
			}
			return heatingSystemNumber;
		}

		/// <summary>
		/// Gets the epg heating system that corresponds with numebr that was previously determined by <see cref="GetUniqueEpgHeatingSystemNumber"/>.
		/// </summary>
		/// <param name="heatingSystemNumber">The heating system number.</param>
		public EpgHeatingSystem GetEpgHeatingSystem(int heatingSystemNumber)
		{
			EpgHeatingSystem retval = null;
			// This reverses GetUniqueEpgHeatingSystemNumber. A number outside 1..Count returns
			// null instead of throwing.
			if (heatingSystemNumber > 0 && heatingSystemNumber <= HeatingSystems.Count)
			{
				retval = HeatingSystems[heatingSystemNumber - 1];
			}
			return retval;
		}

		/// <summary>
		/// Gets the epg heating system of specified epg zone.
		/// </summary>
		/// <param name="zone">The zone.</param>
		public EpgHeatingSystem GetEpgHeatingSystem(EpgZone zone)
		{
			// This returns null for a zone without a heating system. A zone belongs to at most one
			// system, because merging ensures that.
			return HeatingSystems.FirstOrDefault(sys => sys.Zones.Contains(zone));
		}

		/// <summary>
		/// Merges calculation emission groups into project emission groups.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple heat generations or heatings are detected for a single zone.</exception>
		private void DetermineHeatingSystems()
		{
			foreach (var zone in CalculatedZones)
			{
				// The check runs before the lookup because each zone may only map to one
				// generation configuration.
				if (zone.HasMultipleHeatGenerationSystems)
				{
					throw new EpgCalculationException(String.Format(Resources.MultipleGenerationConfigurationsHeatingFormat, zone), this);
				}

				// Get the emission and generation systems
				var emission = zone.GetEmission();
				var calculationGenerationSystems = emission.GetGenerationSystems(SystemType.Heating).ToArray();

				// If a generation system exists, then add merge on the basis of generation system properties
				if (calculationGenerationSystems.Any())
				{
					// Generate new emission groups, or determine the existing ones
					var projectEmission = MergeHeatingSystems(calculationGenerationSystems);

					// Add zone to heatingsystem
					projectEmission.AddZoneToHeatingSystem(zone, calculationGenerationSystems);
				}

				// ... otherwise, if local heating exists, then add merge on the basis of emission properties as local heating can not be shared
				else if (emission.HasLocalHeatGeneration)
				{
					// Generate new emission groups, or determine the existing ones
					var projectEmission = MergeHeatingSystems(emission);

					// Add zone to heatingsystem
					projectEmission.AddZoneToHeatingSystem(zone, calculationGenerationSystems);
				}
				else
				{
					// Every zone must have heating. A zone without any heating aborts the whole
					// calculation.
					throw new EpgCalculationException(String.Format(Resources.ZoneHasNoHeatingFormat, zone), this);
				}
			}
		}

		/// <summary>
		/// Merges the the different heating generation systems in the specified collection into EPG heatingsystems by creating a new or using an existing heatingsystem.
		/// </summary>
		/// <remarks>
		/// For generation systems, this is done on the basis of the combination. 
		/// This is done since only 3 different heating generator systems are allowed and they can theoretically
		/// all be combined at any-time. A possibility could be to merge them into 2 or less heatingsystems, but this
		/// would prevent the user from assigning a heating generator to multiple zones ...
		/// </remarks>
		/// <param name="generationSystems">The collection of heating generation systems.</param>
		/// <returns>The associated, new or merged, project heating system.</returns>
		private EpgHeatingSystem MergeHeatingSystems(IEnumerable<LibraryItem<GenerationData>> generationSystems)
		{
			// Every existing heating system that shares at least one generator with this zone is
			// collapsed, together with the new combination, into one fresh system. Two zones that
			// share any generator therefore end up in the same heating system, even when their
			// full combinations differ.
			var infectedHeatingSystems = GetHeatingSystemsWithGenerationSystems(generationSystems);

			var mergedHeatingSystem = new EpgHeatingSystem(this);

			// The Where query is lazy and reads HeatingSystems. It is materialised here so the
			// merge and the removal loop below see the same set before the list is modified.
			var heatingSystems = infectedHeatingSystems as IList<EpgHeatingSystem> ?? infectedHeatingSystems.ToList();
			if (heatingSystems.FirstOrDefault() != null)
			{
				mergedHeatingSystem.MergeHeatingSystems(heatingSystems);

				// Remove the infected heatingsystems from the list of heatingsystems since they have been merged into a new one
				foreach (var hsys in infectedHeatingSystems.ToList())
				{
					// Removing merged systems and appending the new one at the end changes the
					// indices. Heating system numbers are only stable once DetermineHeatingSystems
					// has finished.
					HeatingSystems.Remove(hsys);
				}
			}

			// Add the new heatingsystem to the list of available heatingsystems
			HeatingSystems.Add(mergedHeatingSystem);
			return mergedHeatingSystem;
		}

		/// <summary>
		/// Merges the the local heating system in the specified emission into an EPG emissiongroup by creating a new or using an existing emissiongroup.
		/// </summary>
		/// <param name="emission">The emission.</param>
		/// <returns>The associated, new or existing, project emission system.</returns>
		private EpgHeatingSystem MergeHeatingSystems(EmissionData emission)
		{
			// Find any matching generation system
			var heatingSystem = GetHeatingSystemWithEmission(emission);

			// If no heating system group was found, create a new one
			if (heatingSystem == null)
			{
				heatingSystem = new EpgHeatingSystem(this);
				HeatingSystems.Add(heatingSystem);
			}

			return heatingSystem;
		}

		/// <summary>
		/// Gets the heating system group(s) with the specified heating generation systems.
		/// </summary>
		/// <param name="generationSystems">The generation systems.</param>
		private IEnumerable<EpgHeatingSystem> GetHeatingSystemsWithGenerationSystems(IEnumerable<LibraryItem<GenerationData>> generationSystems)
		{
			// The Count check keeps local systems, which have no generators, out of the
			// generator-based merge.
			return HeatingSystems.Where(hsys => hsys.Generation.GenerationSystems.Count > 0 && hsys.Generation.GenerationSystems.ContainsAny(generationSystems));
		}

		/// <summary>
		/// Gets the emission group with the specified local heating system.
		/// </summary>
		/// <param name="emission">The emission.</param>
		private EpgHeatingSystem GetHeatingSystemWithEmission(EmissionData emission)
		{
			// A local heating system has no generators. It is matched by emission only, so zones
			// with the same emission share one local heating system.
			return HeatingSystems.FirstOrDefault(hsys => hsys.Generation.GenerationSystems.Count == 0 && hsys.Supply.EmissionDataObjects.Contains(emission));
		}

		#endregion

		#region EpgCoolingSystems

		/// <summary>
		/// Gets the cooling systems.
		/// </summary>
		public IList<EpgCoolingSystem> CoolingSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG cooling system number associated with the specified <see cref="EpgCoolingSystem" />.
		/// </summary>
		/// <param name="coolingSystem">The cooling system.</param>
		/// <exception cref="EpgCalculationException">When the unique cooling system number can't be determined.</exception>
		public int GetUniqueEpgCoolingSystemNumber(EpgCoolingSystem coolingSystem)
		{
			// Numbers are 1-based positions in CoolingSystems. A missing item gives 0 and is
			// rejected.
			var coolingSystemNumber = CoolingSystems.IndexOf(coolingSystem) + 1;
			if (coolingSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineUniqueCoolingSystem, this);
			}
			return coolingSystemNumber;
		}

		/// <summary>
		/// Gets the epg cooling system that corresponds with number that was previously determined by <see cref="GetUniqueEpgCoolingSystemNumber"/>.
		/// </summary>
		/// <param name="coolingSystemNumber">The cooling system number.</param>
		public EpgCoolingSystem GetEpgCoolingSystem(int coolingSystemNumber)
		{
			EpgCoolingSystem retval = null;
			if (coolingSystemNumber > 0 && coolingSystemNumber <= CoolingSystems.Count)
			{
				retval = CoolingSystems[coolingSystemNumber - 1];
			}
			return retval;
		}

		/// <summary>
		/// Gets the epg cooling system of specified epg zone.
		/// </summary>
		/// <param name="zone">The zone.</param>
		public EpgCoolingSystem GetEpgCoolingSystem(EpgZone zone)
		{
			// This returns null for zones without cooling.
			return CoolingSystems.FirstOrDefault(sys => sys.Zones.Contains(zone));
		}

		/// <summary>
		/// Merges calculation emission groups into project emission groups.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple cooling generations or coolings are detected for a single zone.</exception>
		private void DetermineCoolingSystems()
		{
			foreach (var zone in CalculatedZones)
			{
				if (zone.HasMultipleColdGenerationSystems)
				{
					throw new EpgCalculationException(String.Format(Resources.MultipleGenerationConfigurationsCoolingFormat, zone), this);
				}

				// Get the emission and generation systems
				var emission = zone.GetEmission();
				var calculationGenerationSystems = emission.GetGenerationSystems(SystemType.Cooling).ToArray();

				// If a generation system exists, then add merge on the basis of generation system properties
				if (calculationGenerationSystems.Any())
				{
					// Generate new emission groups, or determine the existing ones
					var projectEmission = MergeCoolingSystems(calculationGenerationSystems);

					// Add zone to coolingsystem
					projectEmission.AddZoneToCoolingSystem(zone, calculationGenerationSystems);
				}

				// ... otherwise, if local cooling exists, then add merge on the basis of emission properties as local cooling can not be shared
				else if (emission.HasLocalColdGeneration)
				{
					// Generate new emission groups, or determine the existing ones
					var projectEmission = MergeCoolingSystems(emission);

					// Add zone to coolingsystem
					projectEmission.AddZoneToCoolingSystem(zone, calculationGenerationSystems);
				}
			}
		}

		/// <summary>
		/// Merges the the different cooling generation systems in the specified collection into EPG coolingsystems by creating a new or using an existing coolingsystem.
		/// </summary>
		/// <remarks>
		/// For generation systems, this is done on the basis of the combination. 
		/// This is done since only 1 cold generator system is allowed and it can theoretically
		/// be combined at any-time. A possibility could be to merge them into 1 or less coolingsystems, but this
		/// would prevent the user from assigning a cooling generator to multiple zones ...
		/// </remarks>
		/// <param name="generationSystems">The collection of cooling generation systems.</param>
		/// <returns>The associated, new or merged, project cooling system.</returns>
		private EpgCoolingSystem MergeCoolingSystems(IEnumerable<LibraryItem<GenerationData>> generationSystems)
		{
			// Like heating, every cooling system that shares a generator with this zone is merged
			// into one new system appended at the end, so cooling numbers are only stable after
			// DetermineCoolingSystems.
			var infectedCoolingSystems = GetCoolingSystemsWithGenerationSystems(generationSystems);

			var mergedCoolingSystem = new EpgCoolingSystem(this);

			var coolingSystems = infectedCoolingSystems as IList<EpgCoolingSystem> ?? infectedCoolingSystems.ToList();
			if (coolingSystems.FirstOrDefault() != null)
			{
				mergedCoolingSystem.MergeCoolingSystems(coolingSystems);

				// Remove the infected coolingsystems from the list of coolingsystems since they have been merged into a new one
				foreach (var hsys in infectedCoolingSystems.ToList())
				{
					CoolingSystems.Remove(hsys);
				}
			}

			// Add the new coolingsystem to the list of available coolingsystems
			CoolingSystems.Add(mergedCoolingSystem);
			return mergedCoolingSystem;
		}

		/// <summary>
		/// Merges the the local cooling system in the specified emission into an EPG emissiongroup by creating a new or using an existing emissiongroup.
		/// </summary>
		/// <param name="emission">The emission.</param>
		/// <returns>The associated, new or existing, project emission system.</returns>
		private EpgCoolingSystem MergeCoolingSystems(EmissionData emission)
		{
			// Find any matching generation system
			var coolingSystem = GetCoolingSystemWithEmission(emission);

			// If no cooling system group was found, create a new one
			if (coolingSystem == null)
			{
				coolingSystem = new EpgCoolingSystem(this);
				CoolingSystems.Add(coolingSystem);
			}

			return coolingSystem;
		}

		/// <summary>
		/// Gets the cooling system group with the specified cooling generation systems.
		/// </summary>
		/// <param name="generationSystems">The generation systems.</param>
		private IEnumerable<EpgCoolingSystem> GetCoolingSystemsWithGenerationSystems(IEnumerable<LibraryItem<GenerationData>> generationSystems)
		{
			return CoolingSystems.Where(hsys => hsys.Generation.GenerationSystems.Count > 0 && hsys.Generation.GenerationSystems.ContainsAny(generationSystems));
		}

		/// <summary>
		/// Gets the emission group with the specified local cooling system.
		/// </summary>
		/// <param name="emission">The emission.</param>
		private EpgCoolingSystem GetCoolingSystemWithEmission(EmissionData emission)
		{
			// A local cooling system is matched in the same way, by emission only, when it has no
			// generators.
			return CoolingSystems.FirstOrDefault(hsys => hsys.Generation.GenerationSystems.Count == 0 && hsys.Supply.EmissionDataObjects.Contains(emission));
		}

		#endregion

		#region EpgDhwSystems

		/// <summary>
		/// Gets the dhw systems.
		/// </summary>
		public IList<EpgDhwSystem> DhwSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG dhw system number associated with the specified <see cref="DhwSystems" />.
		/// </summary>
		/// <param name="dhwSystem">The dhw system.</param>
		/// <exception cref="EpgCalculationException">When the unique dhw system number can't be determined.</exception>
		public int GetUniqueEpgDhwSystemNumber(EpgDhwSystem dhwSystem)
		{
			// Numbers are 1-based positions in DhwSystems. A missing item gives 0 and is rejected.
			var dhwSystemNumber = DhwSystems.IndexOf(dhwSystem) + 1;
			if (dhwSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineUniqueDhwSystem, this);
			}
			return dhwSystemNumber;
		}

		/// <summary>
		/// Gets the epg dhw system that corresponds with number that was previously determined by <see cref="GetUniqueEpgDhwSystemNumber"/>.
		/// </summary>
		/// <param name="dhwSystemNumber">The dhw system number.</param>
		public EpgDhwSystem GetEpgDhwSystem(int dhwSystemNumber)
		{
			EpgDhwSystem retval = null;
			if (dhwSystemNumber > 0 && dhwSystemNumber <= DhwSystems.Count)
			{
				retval = DhwSystems[dhwSystemNumber - 1];
			}
			return retval;
		}

		/// <summary>
		/// Gets the epg dhw system of specified epg zone.
		/// </summary>
		/// <param name="zone">The zone.</param>
		public EpgDhwSystem GetEpgDhwSystem(EpgZone zone)
		{
			return DhwSystems.FirstOrDefault(sys => sys.Zones.Contains(zone));
		}

		/// <summary>
		/// Merges calculation emission groups into project emission groups.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple dhw generations or heatings are detected for a single zone.</exception>
		private void DetermineDhwSystems()
		{
			foreach (var zone in CalculatedZones)
			{
				// Get the DHW emission and generation systems
				var emission = zone.GetEmissionDhw();
				// A zone may have no DHW generator. It is then only logged and left out of every
				// DHW system.
				var calculationGenerationSystem = emission.GetGenerationSystem();
				
				if (calculationGenerationSystem != null)
				{
					// Generate new emission groups, or determine the existing ones
					var projectEmission = MergeDhwSystems(calculationGenerationSystem);

					// Add zone to dhwsystem
					projectEmission.AddZoneToDhwSystem(zone, calculationGenerationSystem);
				}
				else
				{
					Logger.Warn(String.Format(Resources.ZoneHasNoWaterSystemFormat, zone));
				}
			}
		}

		/// <summary>
		/// Merges the the different dhw generation systems in the specified collection into EPG dhwsystems by creating a new or using an existing dhwsystem.
		/// </summary>
		/// <remarks>
		/// For generation systems, this is done on the basis of the combination. 
		/// This is done since only 2 different dhw generator systems are allowed and they can theoretically
		/// both be combined at any-time. A possibility could be to merge them into 1 or less dhwsystems, but this
		/// would prevent the user from assigning a dhw generator to multiple zones ...
		/// </remarks>
		/// <param name="generationSystem">The generation systems.</param>
		/// <returns>The associated, new or merged, project dhw system.</returns>
		private EpgDhwSystem MergeDhwSystems(LibraryItem<GenerationData> generationSystem)
		{
			// A DHW zone has a single generator, so this finds every DHW system that already
			// contains it. MergeDhwSystems is called even when that set is empty.
			var infectedDhwSystems = GetDhwSystemsWithGenerationSystems(generationSystem);

			var mergedDhwSystem = new EpgDhwSystem(this);

			// infectedDhwSystems is a lazy query over DhwSystems, so it is evaluated here before
			// the removals below change the list.
			mergedDhwSystem.MergeDhwSystems(infectedDhwSystems);

			// Remove the infected dhwsystems from the list of dhwsystems since they have been merged into a new one
			foreach (var hsys in infectedDhwSystems.ToList())
			{
				DhwSystems.Remove(hsys);
			}

			// Add the new dhwsystem to the list of available dhwsystems
			DhwSystems.Add(mergedDhwSystem);
			return mergedDhwSystem;
		}

		/// <summary>
		/// Gets the dhw system group with the specified dhw generation systems.
		/// </summary>
		/// <param name="generationSystem">The generation systems.</param>
		private IEnumerable<EpgDhwSystem> GetDhwSystemsWithGenerationSystems(LibraryItem<GenerationData> generationSystem)
		{
			return DhwSystems.Where(dhwsys => dhwsys.Generation.GenerationSystems.Contains(generationSystem));
		}

		#endregion

		#region EpgSolarSystems

		/// <summary>
		/// Gets the solar systems.
		/// </summary>
		public IList<EpgSolarSystem> SolarSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG solar system number associated with the specified <see cref="EpgSolarSystem" />.
		/// </summary>
		/// <param name="solarSystem">The solar system.</param>
		/// <exception cref="EpgCalculationException">When the unique solar system number can't be determined.</exception>
		public int GetUniqueEpgSolarSystemNumber(EpgSolarSystem solarSystem)
		{
			// Numbers are 1-based positions in SolarSystems. Solar systems take the range just
			// below the PV numbers.
			var solarSystemNumber = SolarSystems.IndexOf(solarSystem) + 1;
			if (solarSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineUniqueSolarSystem, this);
			}
			return solarSystemNumber;
		}

		/// <summary>
		/// Gets the epg solar system that corresponds with number that was previously determined by <see cref="GetUniqueEpgSolarSystemNumber"/>.
		/// </summary>
		/// <param name="solarSystemNumber">The solar system number.</param>
		public EpgSolarSystem GetEpgSolarSystem(int solarSystemNumber)
		{
			EpgSolarSystem retval = null;
			if (solarSystemNumber > 0 && solarSystemNumber <= SolarSystems.Count)
			{
				retval = SolarSystems[solarSystemNumber - 1];
			}
			return retval;
		}

		/// <summary>
		/// Merges calculation emission groups into project emission groups.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple solar generations are detected for a single heating generator.</exception>
		private void DetermineSolarHeatingSystems()
		{
			// The heating solar pass must run first and must start from an empty list, because DHW
			// solar systems are matched against what it creates.
			if (SolarSystems.Count > 0)
			{
				throw new EpgCalculationException(Resources.SolarSystemsNotEmpty, this);
			}

			foreach (var heatingSystem in HeatingSystems)
			{
				// Get the emission and generation systems
				var generation = heatingSystem.Generation;
				// A heating system gets a solar system only when its generation has solar
				// generators. Each such heating system gets its own new solar system, even if
				// generators are shared.
				var calculationSolarGenerators = generation.GetSolarGenerators().ToArray();

				// If a generation system exists, then add merge on the basis of generation system properties
				if (calculationSolarGenerators.Any())
				{
					var solarSystem = new EpgSolarSystem(this);
					SolarSystems.Add(solarSystem);
					solarSystem.HeatingGeneration = generation;
					generation.SolarSystem = solarSystem;
					foreach (var solarGenerator in calculationSolarGenerators)
					{
						solarSystem.SolarGenerators.Add(solarGenerator);
					}

					// Check the solar system
					solarSystem.CheckSystem();
				}
			}
		}

		/// <summary>
		/// Merges calculation emission groups into project emission groups.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple solar generations, or multiple linked solarsystems, are detected for a single heating generator.</exception>
		private void DetermineSolarDhwSystems()
		{
			foreach (var dhwSystem in DhwSystems)
			{
				// Get the emission and generation systems
				var generation = dhwSystem.Generation;
				var calculationSolarGenerators = generation.GetSolarGenerators().ToArray();

				// If a generation system exists, then add merge on the basis of generation system properties
				if (calculationSolarGenerators.Any())
				{
					// A DHW generation reuses the solar system that already holds any of its solar
					// generators, so heating and DHW can share one solar system.
					var solarSystem = SolarSystems.FirstOrDefault(mss => mss.SolarGenerators.ContainsAny(calculationSolarGenerators));
					if (solarSystem == null)
					{
						solarSystem = new EpgSolarSystem(this);
						SolarSystems.Add(solarSystem);
					}
					else if (solarSystem.DhwGeneration != null)
					{
						throw new EpgCalculationException(Resources.SolarSystemsAlreadyRefers, this);
					}
					solarSystem.DhwGeneration = generation;
					generation.SolarSystem = solarSystem;
					foreach (var solarGenerator in calculationSolarGenerators)
					{
						// Generators already present from the heating side are skipped, so the
						// list holds no duplicates.
						if (!solarSystem.SolarGenerators.Contains(solarGenerator))
						{
							solarSystem.SolarGenerators.Add(solarGenerator);
						}
					}

					// Check the solar system
					solarSystem.CheckSystem();
				}
			}
		}

		#endregion

		#region EpgPvSystems

		/// <summary>
		/// Gets the pv offset used for generating unique number IDs for pv systems in the XML
		/// </summary>
		private int PvIndexOffset
		{
			get
			{
				// Note that by definition pv systems always follow solar sytstems, and thus the solar system count is used as an offset
				if (!_pvIndexOffset.HasValue)
					_pvIndexOffset = SolarSystems.Count;
				return _pvIndexOffset.Value;
			}
		}
		private int? _pvIndexOffset;

		/// <summary>
		/// Gets the PV systems.
		/// </summary>
		public IList<EpgPvSystem> PvSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG PV system number associated with the specified <see cref="EpgPvSystem" />.
		/// </summary>
		/// <param name="pvSystem">The PV system.</param>
		/// <exception cref="EpgCalculationException">When the unique PV system number can't be determined.</exception>
		public int GetUniqueEpgPvSystemNumber(EpgPvSystem pvSystem)
		{
			// PV numbers continue after the solar numbers, so both share one numbering range. For
			// example, with 2 solar systems the first PV system gets number 3. An unknown PV
			// system gives IndexOf -1, so the number equals the offset and can still be 1 or more;
			// the check below only catches it when there are no solar systems.
			var pvSystemNumber = PvSystems.IndexOf(pvSystem) + 1 + PvIndexOffset;
			if (pvSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineUniquePvSystem, this);
			}
			return pvSystemNumber;
		}

		/// <summary>
		/// Gets the epg PV system that corresponds with number that was previously determined by <see cref="GetUniqueEpgPvSystemNumber"/>.
		/// </summary>
		/// <param name="pvSystemNumber">The PV system number.</param>
		public EpgPvSystem GetEpgPvSystem(int pvSystemNumber)
		{
			EpgPvSystem retval = null;
			// This accepts only numbers from offset+1 to offset+count, which mirrors
			// GetUniqueEpgPvSystemNumber. Anything outside that range returns null.
			if (pvSystemNumber > PvIndexOffset && pvSystemNumber <= PvSystems.Count + PvIndexOffset)
			{
				retval = PvSystems[pvSystemNumber - 1 - PvIndexOffset];
			}
			return retval;
		}

		/// <summary>
		/// Determines the PV systems in the building.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple PV generations, or multiple linked PVsystems, are detected for a single heating generator.</exception>
		private void DeterminePvSystems()
		{
			// PV systems must be determined on an empty list, because their numbering depends on
			// list positions.
			if (PvSystems.Count > 0)
			{
				throw new EpgCalculationException(Resources.PvSystemsNotEmpty, this);
			}

			// PV systems come from the building's actual control, one EPG system each, with no
			// merging.
			foreach (var pvSystem in CalculatedBuilding.GetActualBuildingControl(Project.CurrentVariant).PvSystems)
			{
				var epgPvSystem = new EpgPvSystem(this, pvSystem);
				PvSystems.Add(epgPvSystem);
				epgPvSystem.CheckSystem();
			}
		}

		#endregion

		#region EpgVentilationSystems

		/// <summary>
		/// Gets the ventilation systems.
		/// </summary>
		public IList<EpgVentilationSystem> VentilationSystems { get; private set; }

		/// <summary>
		/// Gets the unique EPG ventilation system number associated with the specified <see cref="EpgVentilationSystem" />.
		/// </summary>
		/// <param name="ventilationSystem">The ventilation system.</param>
		/// <exception cref="EpgCalculationException">When the unique ventilation system number can't be determined.</exception>
		public int GetUniqueEpgVentilationSystemNumber(EpgVentilationSystem ventilationSystem)
		{
			// Numbers are 1-based positions in VentilationSystems. A missing item gives 0 and is
			// rejected.
			var ventilationSystemNumber = VentilationSystems.IndexOf(ventilationSystem) + 1;
			if (ventilationSystemNumber < 1)
			{
				throw new EpgCalculationException(Resources.CanNotDetermineVentilationSystem, this);
			}
			return ventilationSystemNumber;
		}

		/// <summary>
		/// Gets the epg ventilation system that corresponds with number that was previously determined by <see cref="GetUniqueEpgVentilationSystemNumber"/>.
		/// </summary>
		/// <param name="ventilationSystemNumber">The ventilation system number.</param>
		public EpgVentilationSystem GetEpgVentilationSystem(int ventilationSystemNumber)
		{
			EpgVentilationSystem retval = null;
			if (ventilationSystemNumber > 0 && ventilationSystemNumber <= VentilationSystems.Count)
			{
				retval = VentilationSystems[ventilationSystemNumber - 1];
			}
			return retval;
		}

		/// <summary>
		/// Gets the epg ventilation system of specified epg zone.
		/// </summary>
		/// <param name="zone">The zone.</param>
		public EpgVentilationSystem GetEpgVentilationSystem(EpgZone zone)
		{
			return VentilationSystems.FirstOrDefault(sys => sys.Zones.Contains(zone));
		}

		/// <summary>
		/// Creates a new ventilation system per ventilation / airhandlingunit combination found.
		/// </summary>
		/// <exception cref="EpgCalculationException">When multiple air handling units are available for a single zone.</exception>
		private void DetermineVentilationSystems()
		{
			foreach (var zone in CalculatedZones)
			{
				// Each zone may have only one air handling unit, because ventilation systems are
				// matched on that unit.
				if (zone.HasMultipleAhuSystems)
				{
					throw new EpgCalculationException(String.Format(Resources.MultipleAirHandlingUnitsFormat, zone), this);
				}

				// Get the emission and ventilation system of the zone
				var emission = zone.GetEmission();
				var ventilation = zone.GetVentilation();

				// Check if such a ventilation system already exists
				var ventilationSystem = GetVentilationSystemWithEmissionAndVentilation(emission, ventilation);
				// Zones whose emission and ventilation match, or that share an air handling unit,
				// reuse the existing system.
				if (ventilationSystem == null)
				{
					ventilationSystem = new EpgVentilationSystem(this, emission, ventilation);
					VentilationSystems.Add(ventilationSystem);
				}

				// Add zone to ventilationsystem
				ventilationSystem.AddZoneToVentilationSystem(zone);
			}
		}

		/// <summary>
		/// Gets the ventilation system with the specified emission and ventilation data.
		/// </summary>
		/// <param name="emission">The emission.</param>
		/// <param name="ventilation">The ventilation.</param>
		private EpgVentilationSystem GetVentilationSystemWithEmissionAndVentilation(EmissionData emission, EpgVentilationData ventilation)
		{
			// A match is either the same emission with the same air handling unit or identical EPG
			// ventilation settings, or a different emission that shares the same air handling
			// unit. Zones served by one air handling unit therefore always end up in one
			// ventilation system, whatever their emission.
			return VentilationSystems.FirstOrDefault(sys => (sys.EmissionData == emission && (sys.Ahu == emission.AirHandlingUnit || sys.VentilationData.TypeForEpg == ventilation.TypeForEpg && sys.VentilationData.PurgeVentilationProvision == ventilation.PurgeVentilationProvision && sys.VentilationData.UsesMaximumPurgeCapacityForCoolingNeed == ventilation.UsesMaximumPurgeCapacityForCoolingNeed && sys.VentilationData.UsesMaximumSystemCapacityForCoolingNeed == ventilation.UsesMaximumSystemCapacityForCoolingNeed))
			                                                || (sys.EmissionData != emission && sys.Ahu == emission.AirHandlingUnit));
		}

		#endregion

		#region General properties

		/// <summary>
		/// Gets a reference to the calculation object.
		/// </summary>
		public EpgCalculation Calculation { get; private set; }

		/// <summary>
		/// Gets a reference to the project.
		/// </summary>
		private ProjectVersion Project { get; set; }

		/// <summary>
		/// Gets a reference to the calculated building.
		/// </summary>
		public Building CalculatedBuilding { get; private set; }

		/// <summary>
		/// Statically defined logger for this calculation class.
		/// </summary>
		private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger( typeof( EpgCalculationSupport ) );

		#endregion
	}
}
