/*
 * Holds the settings for one reverberation calculation: the absorption and reverberation-time
 * requirements with their values, the temperature and humidity case, hard objects, and two
 * material lists. The constructor fills in defaults and four interior finish materials named from
 * resources, placed at the positions the index constants name. GetInteriorFinishMaterial looks up
 * those positions to choose the finish for a building part. The order of that list is therefore a
 * rule the rest of the class depends on.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.ViewControl;

namespace Gardavik.Plugin.ReverberationTime.Model
{
    [Serializable]
    public class ReverberationTemplate
    {
        /// <summary>
        /// Not set in the constructor, so it starts as SimpleByTemplate, the first member of
        /// InteriorFinishType.
        /// </summary>
        private InteriorFinishType _interiorFinish;

        private AbsorptionRequirementType _absorptionRequirement;

        private double _absorptionRequirementValue;

        private ReverberationTimeRequirementType _reverberationTimeRequirement;

        private double _reverberationTimeRequirementValue;

        private TemperatureAndHumidityType _temperatureAndHumidity;

        private bool _hasHardObjects;

        private double _hardObjectsArea;

        /// <summary>
        /// Indexed by CeilingIndex through FloorIndex. The list needs at least four entries in that
        /// order, or the lookups in GetInteriorFinishMaterial fail or return the wrong finish.
        /// </summary>
        private IList<Material> _interiorFinishMaterials;

        /// <summary>
        /// Starts as an empty list and is not touched by the constructor.
        /// </summary>
        private IList<Material> _extraAbsorptionMaterials = new List<Material>();

        /// <summary>
        /// These positions must match the Add order in CreateAndFillInteriorFinishMaterials:
        /// ceiling 0, walls 1, windows and doors 2, floor 3.
        /// </summary>
        internal const int CeilingIndex = 0;

        internal const int WallsIndex = 1;

        internal const int WindowsAndDoorsIndex = 2;

        internal const int FloorIndex = 3;
      

        public AbsorptionRequirementType AbsorptionRequirement
        {
            get { return _absorptionRequirement; }
            set { _absorptionRequirement = value; }
        }

        public double AbsorptionRequirementValue
        {
            get { return _absorptionRequirementValue; }
            set { _absorptionRequirementValue = value; }
        }

        public ReverberationTimeRequirementType ReverberationTimeRequirement
        {
            get { return _reverberationTimeRequirement; }
            set { _reverberationTimeRequirement = value; }
        }

        public double ReverberationTimeRequirementValue
        {
            get { return _reverberationTimeRequirementValue; }
            set { _reverberationTimeRequirementValue = value; }
        }

        public TemperatureAndHumidityType TemperatureAndHumidity
        {
            get { return _temperatureAndHumidity; }
            set { _temperatureAndHumidity = value; }
        }

        public bool HasHardObjects
        {
            get { return _hasHardObjects; }
            set { _hasHardObjects = value; }
        }

        public double HardObjectsArea
        {
            get { return _hardObjectsArea; }
            set { _hardObjectsArea = value; }
        }

        public virtual InteriorFinishType InteriorFinish
        {
            get { return _interiorFinish; }
            set { _interiorFinish = value; }
        }

        /// <summary>
        /// The setter replaces the whole list without checking its length or order.
        /// </summary>
        public IList<Material> InteriorFinishMaterials
        {
            get { return _interiorFinishMaterials; }
            set { _interiorFinishMaterials = value; }
        }

        public virtual IList<Material> ExtraAbsorptionMaterials
        {
            get { return _extraAbsorptionMaterials; }
            set { _extraAbsorptionMaterials = value; }
        }

        /// <summary>
        /// The requirement values are stored even when their requirement type says no requirement.
        /// For example, ReverberationTimeRequirementValue holds 2.0 while
        /// ReverberationTimeRequirement is NoRequirement.
        /// </summary>
        public ReverberationTemplate()
        {
            AbsorptionRequirement = AbsorptionRequirementType.AccordingToBuildingCodes2012;

            AbsorptionRequirementValue = 8.0;
            ReverberationTimeRequirement = ReverberationTimeRequirementType.NoRequirement;
            ReverberationTimeRequirementValue = 2.0;
            TemperatureAndHumidity = TemperatureAndHumidityType.T20Rv50Rv70;
            HasHardObjects = false;
            HardObjectsArea = 0;

            // Done last, so the four finish slots exist before any caller can use
            // GetInteriorFinishMaterial.
            InteriorFinishMaterials = CreateAndFillInteriorFinishMaterials();
        }

        /// <summary>
        /// Each Material gets only a resource name. It therefore uses the predefined coefficients,
        /// all 0, until values are filled in.
        /// </summary>
        private List<Material> CreateAndFillInteriorFinishMaterials()
        {
            var materials = new List<Material>();
            materials.Add(new Material {Name = ReverberationTemplateResource.Ceiling});
            materials.Add(new Material {Name = ReverberationTemplateResource.Walls});
            materials.Add(new Material {Name = ReverberationTemplateResource.WindowsAndDoors});
            materials.Add(new Material {Name = ReverberationTemplateResource.Floor});
            return materials;
        }

        /// <summary>
        /// Maps a building part to the finish that faces the room. Roofs take the ceiling finish,
        /// walls and panels share the walls finish, and windows and doors share one finish.
        /// </summary>
        public virtual Material GetInteriorFinishMaterial(RoomBase room, BuildingPartBase buildingPart)
        {
            // Several building part types share one finish slot. A null buildingPart throws
            // NullReferenceException here.
            switch (buildingPart.BuildingPartType)
                {
                    case BuildingPartType.FlatRoof:
                    case BuildingPartType.SlopingRoof:
                        return InteriorFinishMaterials[CeilingIndex];

                    case BuildingPartType.Wall:
                    case BuildingPartType.Panel:
                        return InteriorFinishMaterials[WallsIndex];

                    case BuildingPartType.Window:
                    case BuildingPartType.Door:
                        return InteriorFinishMaterials[WindowsAndDoorsIndex];

                    case BuildingPartType.Floor:
                        // A floor gets the floor finish only when ConstructionStartsFrom(room) is
                        // true. Otherwise the same floor is given the ceiling finish for this
                        // room.
                        if (!buildingPart.ConstructionStartsFrom(room))
                        {
                            return InteriorFinishMaterials[CeilingIndex];
                        }

                        return InteriorFinishMaterials[FloorIndex];
                // Any other BuildingPartType throws. The single-string ArgumentOutOfRangeException
                // constructor takes a parameter name, so the formatted message is stored as that
                // name.
                default:
                    throw new ArgumentOutOfRangeException(string.Format("Unrecognized argument: {0}.", buildingPart.BuildingPartType));
            }
        }

        /// <summary>
        /// The property names as string constants, spelled exactly like the identifiers.
        /// </summary>
        internal static class PropertyNames
        {
            public const string AbsorptionRequirement = "AbsorptionRequirement";
            public const string AbsorptionRequirementValue = "AbsorptionRequirementValue";
            public const string ReverberationTimeRequirement = "ReverberationTimeRequirement";
            public const string ReverberationTimeRequirementValue = "ReverberationTimeRequirementValue";
            public const string TemperatureAndHumidity = "TemperatureAndHumidity";
            public const string HasHardObjects = "HasHardObjects";
            public const string HardObjectsArea = "HardObjectsArea";
            public const string InteriorFinish = "InteriorFinish";
            public const string InteriorFinishMaterials = "InteriorFinishMaterials";
            public const string ExtraAbsorptionMaterials = "ExtraAbsorptionMaterials";
        }
    }
}
