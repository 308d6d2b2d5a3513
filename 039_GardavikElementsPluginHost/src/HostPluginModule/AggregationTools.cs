/*
 * Reduces lists of project building records to one shared classification and one shared address.
 * For each property separately, it takes the value that occurs most often.
 * CreateCommonClassificatie takes the object type from the general project data. When requirements
 * exist, it then derives the build phase and intake from the most common building kind, the
 * building type from the most common shape, and the roof type, subtype and position from that same
 * shape. The classification enums number each value with -1 for Undefined, and
 * CommonClassificatieData keeps those numbers as ints. Two helpers walk the host's groups from a
 * room to its building group and from there to its building complex group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using BuildingShapeType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingShapeType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    internal static class AggregationTools
    {
	    /// <summary>
	    /// Groups the source by the selected value and returns the key of the largest group.
	    /// Because OrderByDescending is stable, a tie goes to the value met first in source order.
	    /// Example: values A, B, B, A, C give counts A 2, B 2, C 1, and A wins. An empty source has
	    /// no group, so default(TProperty) comes back: null for strings, 0 for ints. A null
	    /// selected value forms its own group and can win like any other.
	    /// </summary>
	    public static TProperty FindCommonProperty<TSource, TProperty>(IEnumerable<TSource> source, Func<TSource, TProperty> propertySelector)
	    {
		    var group = source.GroupBy(propertySelector).OrderByDescending(g => g.Count()).FirstOrDefault();
		    return group == null ? default : group.Key;
	    }
	    
	    /// <summary>
	    /// Each classification enum below uses -1 for Undefined and numbers its defined members
	    /// from 0. CommonClassificatieData exposes exactly these numbers, so renumbering a member
	    /// changes the ints it hands out.
	    /// </summary>
	    internal enum ObjecttypeType
		{
			Undefined = -1,
			Woning = 0,
			Utiliteit = 1
		};

	    internal enum BouwfaseType
	    {
		    Undefined = -1,
			BestaandeBouw = 0,
			Oplevering = 1,
			Omgevingsvergunning = 2
		};

	    internal enum OpnameType
	    {
		    Undefined = -1,
			Basis = 0,
			Detailed = 1
		};

	    internal enum GebouwtypeType
		{
			Undefined = -1,
			Eengezinswoning = 0,
			WoningInEenAppartementencomplex = 1,
			AppartementencomplexMetZelfstandigeWooneenheden = 2,
			AppartementencomplexMetNietZelfstandigeWooneenheden = 3,
			Vakantiewoning = 4,
			WoonbootMetBestaandeLigplaats = 5,
			WoonbootMetNieuweLigplaats = 6,
			Woonwagen = 7,
			EnkellaagsGebouw = 8,
			MeerlaagsGebouw = 9
		};

	    internal enum SubtypeType
	    {
		    Undefined = -1,
			Vrijstaand = 0,
			KopEindOfHoekligging = 1,
			Tussenligging = 2,
			TweeOnderEenKap = 3
		};

	    internal enum LiggingType
	    {
		    Undefined = -1,
			OndersteVerdieping = 0,
			Tussenverdieping = 1,
			BovensteVerdieping = 2,
			GeheelGebouw = 3
		};

	    internal enum DaktypeType
	    {
		    Undefined = -1,
			HellendDak = 0,
			DeelsPlatDak = 1,
			PlatDakOfZonderKap = 2
		};

		/// <summary>
		/// Holds one classification as plain ints cast from the enums. Every constructor argument
		/// defaults to Undefined, so any value not passed reads -1.
		/// </summary>
		public class CommonClassificatieData
		{
			public int Objecttype { get; }
			public int Bouwfase { get; }
			public int Opname { get; }
			public int TypeWoning { get; }
			public int Subtype { get; }
			public int Ligging { get; }
			public int Daktype { get; }

			public CommonClassificatieData(ObjecttypeType objecttypeType = ObjecttypeType.Undefined, BouwfaseType bouwfaseType = BouwfaseType.Undefined, OpnameType opnameType = OpnameType.Undefined, GebouwtypeType gebouwtype = GebouwtypeType.Undefined, SubtypeType subtype = SubtypeType.Undefined, LiggingType ligging = LiggingType.Undefined, DaktypeType daktype = DaktypeType.Undefined)
			{
				Bouwfase = (int)bouwfaseType;
				Opname = (int) opnameType;
				Objecttype = (int)objecttypeType;
				TypeWoning = (int) gebouwtype;
				Subtype = (int)subtype;
				Ligging = (int)ligging;
				Daktype = (int)daktype;
			}
		}

		/// <summary>
		/// The object type is always filled from the project data, but the other six values stay
		/// Undefined when the requirement list is empty. The shape type returned by the shape step
		/// is passed on to the roof step, so both steps describe the same most common shape.
		/// </summary>
		public static CommonClassificatieData CreateCommonClassificatie(ProjectGeneralData data, List<BuildingRequirementsData> buildingRequirements)
	    {
		    var objecttype = GetObjecttypeType(data);
		    var bouwfase = BouwfaseType.Undefined;
		    var opname = OpnameType.Undefined;
		    var gebouwtype = GebouwtypeType.Undefined;
		    var subtype = SubtypeType.Undefined;
		    var ligging = LiggingType.Undefined;
		    var daktype = DaktypeType.Undefined;

		    if (buildingRequirements.Any())
		    {
			    (bouwfase, opname) = GetCommonBuildingKindData(buildingRequirements);
			    BuildingShapeType shapeType;
			    (shapeType, gebouwtype) = GetCommonBuildingShapeTypeData(buildingRequirements, objecttype);
				(daktype, subtype, ligging) = GetCommonBuildingTypeData(buildingRequirements, shapeType);
		    }

			return new CommonClassificatieData(objecttype, bouwfase, opname, gebouwtype, subtype, ligging, daktype);
	    }

	    private static ObjecttypeType GetObjecttypeType(ProjectGeneralData projectGeneralData)
	    {
		    var objecttype = ObjecttypeType.Undefined;

		    if (projectGeneralData != null)
		    {
			    // IsNonResidential is checked first, so when both flags are true the result is
			    // Utiliteit (1). When neither is true it is -1 (Undefined), and a null project
			    // also leaves Undefined.
			    objecttype = (ObjecttypeType)(projectGeneralData.IsNonResidential ? 1 : projectGeneralData.IsResidential ? 0 : -1);
		    }

		    return objecttype;
	    }

	    private static (BouwfaseType, OpnameType) GetCommonBuildingKindData(IEnumerable<BuildingRequirementsData> buildingRequirements)
	    {
		    // Only the two new-building kinds map to the permit phase with detailed intake. Every
		    // other kind, including the default of an empty set, falls back to existing building
		    // with basic intake.
		    var kind = FindCommonProperty(buildingRequirements, br => br.BuildingKind);
		    switch (kind)
		    {
			    case BuildingKind.NewBuilding:
			    case BuildingKind.NewBuildingWithMinimizedThermalBridges:
				    return (BouwfaseType.Omgevingsvergunning, OpnameType.Detailed);
			    default:
				    return (BouwfaseType.BestaandeBouw, OpnameType.Basis);
		    }
	    }

	    /// <summary>
	    /// Returns the most common shape together with the building type derived from it. The
	    /// Utiliteit branch looks only at the shape; every other object type, Undefined included,
	    /// goes through the residential mapping. A shape outside the listed cases leaves the
	    /// building type Undefined.
	    /// </summary>
	    private static (BuildingShapeType, GebouwtypeType) GetCommonBuildingShapeTypeData(IReadOnlyCollection<BuildingRequirementsData> buildingRequirements, ObjecttypeType objecttype)
	    {
		    var gebouwtype = GebouwtypeType.Undefined;
		    var shapeType = FindCommonProperty(buildingRequirements, br => br.BuildingShapeType);

		    if (objecttype == ObjecttypeType.Utiliteit)
		    {
			    switch (shapeType)
			    {
				    case BuildingShapeType.BuildingWithHood:
				    case BuildingShapeType.BuildingWithoutHood:
					    gebouwtype = GebouwtypeType.EnkellaagsGebouw;
					    break;
				    case BuildingShapeType.MultiStoreyBuilding:
					    gebouwtype = GebouwtypeType.MeerlaagsGebouw;
					    break;
			    }
		    }
		    else
		    {
				// Both values are the most common over all requirements, not only over those with
				// the common shape. With shapes MultiStorey, MultiStorey, WithHood, the
				// multi-storey type is counted over all three records.
				var residentialTypeSingleStorey = FindCommonProperty(buildingRequirements, br => br.GetResidentialTypeSingleStorey);
				var multiStoreyBuildingType = FindCommonProperty(buildingRequirements, br => br.GetMultiStoreyBuildingType);

			    switch (shapeType)
			    {
				    case BuildingShapeType.BuildingWithHood:
				    case BuildingShapeType.BuildingWithoutHood:
					    // Only SingleFamilyHouse and MobileHome are mapped; any other value leaves the
					    // building type Undefined.
					    switch (residentialTypeSingleStorey)
					    {
						    case ResidentialTypeSingleStorey.SingleFamilyHouse:
								gebouwtype = GebouwtypeType.Eengezinswoning;
							    break;
						    case ResidentialTypeSingleStorey.MobileHome:
							    gebouwtype = GebouwtypeType.Woonwagen;
							    break;
						}
					    break;
					case BuildingShapeType.MultiStoreyBuilding:
						switch (multiStoreyBuildingType)
					    {
						    // The four per-dwelling multi-storey values share one building type,
						    // and WholeBuilding alone gives the complex type. Any other value
						    // stays Undefined.
						    case MultiStoreyBuildingType.Standard:
						    case MultiStoreyBuildingType.Corner:
						    case MultiStoreyBuildingType.StandardOnTopFloor:
						    case MultiStoreyBuildingType.CornerOnTopFloor:
							    gebouwtype = GebouwtypeType.WoningInEenAppartementencomplex;
							    break;
						    case MultiStoreyBuildingType.WholeBuilding:
							    gebouwtype = GebouwtypeType.AppartementencomplexMetZelfstandigeWooneenheden;
							    break;
					    }
					    break;
			    }
		    }
		    return (shapeType, gebouwtype);
	    }

	    /// <summary>
	    /// Fills roof type, subtype and position from the shape chosen earlier, reading the
	    /// matching sub-type as the most common value over all requirements. A shape outside the
	    /// three cases, or a sub-type value not listed, leaves the affected fields Undefined. For
	    /// example, a multi-storey WholeBuilding leaves subtype and position Undefined.
	    /// </summary>
	    private static (DaktypeType, SubtypeType, LiggingType) GetCommonBuildingTypeData(IEnumerable<BuildingRequirementsData> buildingRequirements, BuildingShapeType commonShapeType)
	    {
		    var daktype = DaktypeType.Undefined;
		    var subtype = SubtypeType.Undefined;
		    var ligging = LiggingType.Undefined;

		    switch (commonShapeType)
		    {
			    case BuildingShapeType.BuildingWithHood:
					daktype = DaktypeType.HellendDak;

				    // Both detached types count as Vrijstaand with the whole building as
				    // position; no case here produces TweeOnderEenKap.
				    switch (FindCommonProperty(buildingRequirements, br => br.GetBuildingWithHoodType))
				    {
					    case BuildingWithHoodType.MiddleRow:
						    subtype = SubtypeType.Tussenligging;
						    ligging = LiggingType.Tussenverdieping;
						    break;
					    case BuildingWithHoodType.CornerRow:
						    subtype = SubtypeType.KopEindOfHoekligging;
						    ligging = LiggingType.BovensteVerdieping;
						    break;
					    case BuildingWithHoodType.DetachedWithPointedRoof:
					    case BuildingWithHoodType.DetachedWithSemiFlatRoof:
							subtype = SubtypeType.Vrijstaand;
							ligging = LiggingType.GeheelGebouw;
						    break;
				    }
				    break;
			    case BuildingShapeType.BuildingWithoutHood:
					daktype = DaktypeType.PlatDakOfZonderKap;
				    switch (FindCommonProperty(buildingRequirements, br => br.GetBuildingWithoutHoodType))
				    {
					    // Mirrors the hood cases, with a single Detached value in place of the two
					    // detached roof variants.
					    case BuildingWithoutHoodType.MiddleRow:
						    subtype = SubtypeType.Tussenligging;
						    ligging = LiggingType.Tussenverdieping;
						    break;
					    case BuildingWithoutHoodType.CornerRow:
						    subtype = SubtypeType.KopEindOfHoekligging;
						    ligging = LiggingType.BovensteVerdieping;
						    break;
					    case BuildingWithoutHoodType.Detached:
						    subtype = SubtypeType.Vrijstaand;
						    ligging = LiggingType.GeheelGebouw;
						    break;

				    }
				    break;
			    case BuildingShapeType.MultiStoreyBuilding:
					// Multi-storey sets no roof type, so Daktype stays Undefined for it. The
					// position depends on the floor: the two top-floor types give
					// BovensteVerdieping, the other cases give Tussenverdieping.
					switch (FindCommonProperty(buildingRequirements, br => br.GetMultiStoreyBuildingType))
				    {
					    case MultiStoreyBuildingType.Standard:
						    subtype = SubtypeType.Tussenligging;
						    ligging = LiggingType.Tussenverdieping;
						    break;
					    case MultiStoreyBuildingType.Corner:
						    subtype = SubtypeType.KopEindOfHoekligging;
						    ligging = LiggingType.Tussenverdieping;
						    break;
					    case MultiStoreyBuildingType.StandardOnTopFloor:
						    subtype = SubtypeType.Tussenligging;
						    ligging = LiggingType.BovensteVerdieping;
						    break;
					    case MultiStoreyBuildingType.CornerOnTopFloor:
						    subtype = SubtypeType.KopEindOfHoekligging;
						    ligging = LiggingType.BovensteVerdieping;
						    break;
				    }
				    break;

			}
		    return (daktype, subtype, ligging);
	    }

		public class CommonBuildingData
		{
			public string Number;
			public string Street;
			public string Postfix;
			public string PostalCode;
			public string City;
			public string BuildingId;
			public string ResidenceId;
			public int YearOfConstruction;
			public int YearOfRenovation;
		}
		/// <summary>
		/// Each field is chosen by its own majority, so the result can join fields of different
		/// buildings. For example, records (S,1), (S,2), (T,3), (U,3) give street S by count and
		/// number 3, an address that no record has. An empty list gives null strings and 0 for both
		/// years.
		/// </summary>
		public static CommonBuildingData CreateCommonBuildingData(List<BuildingData> buildingDataList)
	    {
		    return new CommonBuildingData
		    {
			    Number = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.Number),
				Street = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.Street),
				Postfix = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.Postfix),
				PostalCode = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.PostalCode.Value),
				City = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.City),
				BuildingId = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.BuildingId),
				ResidenceId = FindCommonProperty(buildingDataList, bd => bd.VisitAddress.ResidenceId),
				YearOfConstruction = FindCommonProperty(buildingDataList, bd => bd.YearOfBuilding),
				YearOfRenovation = FindCommonProperty(buildingDataList, bd => bd.YearOfRenovation)
		    };
	    }

		/// <summary>
		/// Returns the first host group of the building group type whose data containers include
		/// the room, or null when none does. GetBuildingComplexGroup does the same one level up, so
		/// chaining them goes room, building, complex.
		/// </summary>
		internal static Gardavik.Plugin.Framework.GroupBase GetBuildingGroup(Gardavik.Plugin.Framework.ModuleBase module, Gardavik.Plugin.Framework.RoomBase room)
	    {
		    var buildingGroupDefinition = module.GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();
		    return module.Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room));
	    }

		/// <summary>
		/// Finds the first building complex group that contains the given building group; null when
		/// none does.
		/// </summary>
		internal static Gardavik.Plugin.Framework.GroupBase GetBuildingComplexGroup(Gardavik.Plugin.Framework.ModuleBase module, Gardavik.Plugin.Framework.GroupBase buildingGroup)
		{
			var buildingComplexGroupDefinition = module.GetExternalDefinition<BuildingComplexGroupDefinition>();
			return module.Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId && x.GetDataContainers().Contains(buildingGroup));
		}
	}
}
