/*
 * Holds a room's organisation settings in named DomainProperty fields: usage function, a detailed
 * function per usage, room type, four occupancy-level scales, an OrganisationIhg object and two
 * flags. IsRelevant decides which of these apply. Detailed functions depend on usage and
 * habitability, and the occupancy properties depend on the scale GetOccupancyLevelType picks. The
 * four occupancy scales are kept in step: each setter maps its value to the generic
 * OccupancyLevel, SetOccupancyLevels writes matching values into the other three scales through
 * their setters, and a non-serialized flag stops those nested setters from re-entering.
 * GetActualOccupancyLevel reads whichever scale is in force and returns it as a generic
 * OccupancyLevel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Organisation data for one room. Each public property reads and writes a DomainProperty field
    /// rather than a plain backing field. The base DomainObject asks IsRelevant, by property name,
    /// whether a property applies in the current state. Library usage queries through
    /// ILibraryItemUser are passed on to the OrganisationIhg value.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.All)]
    [ExposedDataUsage(ExposedDataType.RoomOrganization)]
    public class OrganisationData : DomainObject, ILibraryItemUser
    {
        #region Fields

        /// <summary>
        /// The string given to each DomainProperty is the name that IsRelevant switches on. If a
        /// name changes here but not in that switch, the property falls through to base.IsRelevant.
        /// </summary>
        private readonly DomainProperty<DetailedAssemblyFunction> _detailedAssemblyFunction = new DomainProperty<DetailedAssemblyFunction>("DetailedAssemblyFunction", false);
        private readonly DomainProperty<DetailedDetentionFunction> _detailedDetentionFunction = new DomainProperty<DetailedDetentionFunction>("DetailedDetentionFunction", false);
        private readonly DomainProperty<DetailedEducationFunction> _detailedEducationFunction = new DomainProperty<DetailedEducationFunction>("DetailedEducationFunction", false);
        private readonly DomainProperty<DetailedHealthCareFunction> _detailedHealthCareFunction = new DomainProperty<DetailedHealthCareFunction>("DetailedHealthCareFunction", false);
        private readonly DomainProperty<DetailedIndustryFunction> _detailedIndustryFunction = new DomainProperty<DetailedIndustryFunction>("DetailedIndustryFunction", false);
        private readonly DomainProperty<DetailedRetailFunction> _detailedRetailFunction = new DomainProperty<DetailedRetailFunction>("DetailedRetailFunction", false);
        private readonly DomainProperty<DetailedSportsFunction> _detailedSportsFunction = new DomainProperty<DetailedSportsFunction>("DetailedSportsFunction", false);
        private readonly DomainProperty<DetailedTemporaryAccommodationFunction> _detailedTemporaryAccommodationFunction = new DomainProperty<DetailedTemporaryAccommodationFunction>("DetailedTemporaryAccommodationFunction", false);
        /// <summary>
        /// These four fields describe one occupancy level on scales of different length: the
        /// generic one with B1 to B5, and the 1To2, 1To3 and 1To4 scales. The occupancy setters
        /// keep them consistent with each other, but only one scale is relevant at a time.
        /// </summary>
        private readonly DomainProperty<OccupancyLevel> _occupancyLevel = new DomainProperty<OccupancyLevel>("OccupancyLevel", false, OccupancyLevel.B3);
        private readonly DomainProperty<OccupancyLevel1To2> _occupancyLevel1To2 = new DomainProperty<OccupancyLevel1To2>("OccupancyLevel1To2", false, OccupancyLevel1To2.B1);
        private readonly DomainProperty<OccupancyLevel1To3> _occupancyLevel1To3 = new DomainProperty<OccupancyLevel1To3>("OccupancyLevel1To3", false, OccupancyLevel1To3.B3);
        private readonly DomainProperty<OccupancyLevel1To4> _occupancyLevel1To4 = new DomainProperty<OccupancyLevel1To4>("OccupancyLevel1To4", false, OccupancyLevel1To4.B3);
        /// <summary>
        /// This is the only DomainProperty here built with true as its second argument. IsUsed
        /// delegates library-item checks to the value it holds.
        /// </summary>
        private readonly DomainProperty<OrganisationIhg> _organizationIhg = new DomainProperty<OrganisationIhg>("OrganisationIhg", true);
        private readonly DomainProperty<bool> _roomIsOutsideThermalEnvelope = new DomainProperty<bool>("RoomIsOutsideThermalEnvelope", false);
        private readonly DomainProperty<RoomType> _roomType = new DomainProperty<RoomType>("RoomType", false, RoomType.HabitableSpace);
        private readonly DomainProperty<UsageFunction> _usageFunction = new DomainProperty<UsageFunction>("UsageFunction", false, UsageFunction.OfficeFunction);
        private readonly DomainProperty<bool> _roomIsAccordingToIsso57 = new DomainProperty<bool>("RoomIsAccordingToIsso57", false);

        /// <summary>
        /// This is the re-entrancy guard for SetOccupancyLevels. It is true only while that method
        /// is copying a level into the other scales. Because it is non-serialized, it starts out
        /// false after deserialization.
        /// </summary>
        [NonSerialized]
        private bool _ignoreOccupancyChange;

        #endregion

        #region Properties

        /// <summary>
        /// The usage function drives IsRelevant, GetOccupancyLevelType and IsResidential. Changing
        /// it does not re-sync the occupancy scales; the levels already stored stay as they are and
        /// only their relevance changes.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.All)]
        [ExposedDataUsage(ExposedDataType.RoomOrganization)]
        public virtual UsageFunction UsageFunction
        {
            get { return _usageFunction.Value; }
            set { _usageFunction.Value = value; }
        }

        [ExposedDataUsage(ExposedDataType.RoomOrganization)]
        public virtual DetailedAssemblyFunction DetailedAssemblyFunction
        {
            get { return _detailedAssemblyFunction.Value; }
            set { _detailedAssemblyFunction.Value = value; }
        }

        [ExposedDataUsage(ExposedDataType.RoomOrganization)]
        public virtual DetailedDetentionFunction DetailedDetentionFunction
        {
            get { return _detailedDetentionFunction.Value; }
            set { _detailedDetentionFunction.Value = value; }
        }

        public virtual DetailedEducationFunction DetailedEducationFunction
        {
            get { return _detailedEducationFunction.Value; }
            set { _detailedEducationFunction.Value = value; }
        }

        [ExposedDataUsage(ExposedDataType.RoomOrganization)]
        public virtual DetailedHealthCareFunction DetailedHealthCareFunction
        {
            get { return _detailedHealthCareFunction.Value; }
            set { _detailedHealthCareFunction.Value = value; }
        }

        public virtual DetailedRetailFunction DetailedRetailFunction
        {
            get { return _detailedRetailFunction.Value; }
            set { _detailedRetailFunction.Value = value; }
        }

        public virtual DetailedSportsFunction DetailedSportsFunction
        {
            get { return _detailedSportsFunction.Value; }
            set { _detailedSportsFunction.Value = value; }
        }

        public virtual DetailedTemporaryAccommodationFunction DetailedTemporaryAccommodationFunction
        {
            get { return _detailedTemporaryAccommodationFunction.Value; }
            set { _detailedTemporaryAccommodationFunction.Value = value; }
        }

        public virtual DetailedIndustryFunction DetailedIndustryFunction
        {
            get { return _detailedIndustryFunction.Value; }
            set { _detailedIndustryFunction.Value = value; }
        }

        /// <summary>
        /// The room type decides IsHabitable, and through it which detailed functions and occupancy
        /// scales are relevant. A non-habitable room only gets an occupancy scale when it is
        /// parking for motor vehicles under OtherFunction.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.All)]
        [ExposedDataUsage(ExposedDataType.RoomOrganization)]
        public virtual RoomType RoomType
        {
            get { return _roomType.Value; }
            set { _roomType.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual OccupancyLevel OccupancyLevel
        {
            get { return _occupancyLevel.Value; }
            // The other scales are updated before this scale's own field is written. Each nested
            // setter hits the guard in SetOccupancyLevels and only stores its value.
            set
            {
                SetOccupancyLevels(GetGenericLevel(value), typeof (OccupancyLevel));
                _occupancyLevel.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual OccupancyLevel1To2 OccupancyLevel1To2
        {
            get { return _occupancyLevel1To2.Value; }
            set
            {
                // For example, setting B2 maps to generic B2. The generic scale, 1To3 and 1To4
                // then all become B2, and this field is stored last.
                SetOccupancyLevels(GetGenericLevel(value), typeof (OccupancyLevel1To2));
                _occupancyLevel1To2.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual OccupancyLevel1To3 OccupancyLevel1To3
        {
            get { return _occupancyLevel1To3.Value; }
            set
            {
                SetOccupancyLevels(GetGenericLevel(value), typeof (OccupancyLevel1To3));
                _occupancyLevel1To3.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual OccupancyLevel1To4 OccupancyLevel1To4
        {
            get { return _occupancyLevel1To4.Value; }
            set
            {
                // For example, B4 maps to generic B4. SetOccupancyLevels then sets the generic
                // scale to B4 and both shorter scales to B1, because they have no B4.
                SetOccupancyLevels(GetGenericLevel(value), typeof (OccupancyLevel1To4));
                _occupancyLevel1To4.Value = value;
            }
        }

        /// <summary>
        /// This property is tagged for cooling, simulation and EPG modules, not heat loss. It is
        /// also the object that IsUsed consults.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
        public virtual OrganisationIhg OrganisationIhg
        {
            get { return _organizationIhg.Value; }
            set { _organizationIhg.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual bool RoomIsOutsideThermalEnvelope
        {
            get { return _roomIsOutsideThermalEnvelope.Value; }
            set { _roomIsOutsideThermalEnvelope.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual bool RoomIsAccordingToIsso57
        {
            get { return _roomIsAccordingToIsso57.Value; }
            set { _roomIsAccordingToIsso57.Value = value; }
        }

        /// <summary>
        /// Temporary accommodation counts as residential only when its detailed function is
        /// NotInTemporaryAccommodationBuilding. Both residential usage functions always count.
        /// </summary>
        public virtual bool IsResidential
        {
            get { return UsageFunction == UsageFunction.ResidentialFunction || UsageFunction == UsageFunction.ResidentialFunctionForElderly || (UsageFunction == UsageFunction.TemporaryAccommodationFunction && DetailedTemporaryAccommodationFunction == DetailedTemporaryAccommodationFunction.NotInTemporaryAccommodationBuilding); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null resource throws before OrganisationIhg is consulted. Any other resource is judged
        /// entirely by OrganisationIhg.IsUsed.
        /// </summary>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            if (resource == null)
                throw new ArgumentNullException("resource");

            return OrganisationIhg.IsUsed(resource);
        }

        /// <summary>
        /// The occupancy scale is worked out once, before the switch, even when the property name
        /// is not an occupancy one. As a result, a UsageFunction value that GetOccupancyLevelType
        /// does not handle throws here for any property name.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            var occupancyLevelType = GetOccupancyLevelType();

            bool habitable = IsHabitable;

            switch (propertyName)
            {
                // Each detailed function is relevant only when its usage is selected and the room
                // is habitable. For example, DetailedRetailFunction for a non-habitable retail
                // room is not relevant.
                case "DetailedAssemblyFunction":
                    return habitable && UsageFunction == UsageFunction.AssemblyFunction;
                case "DetailedDetentionFunction":
                    return habitable && UsageFunction == UsageFunction.DetentionFunction;
                case "DetailedEducationFunction":
                    return habitable && UsageFunction == UsageFunction.EducationFunction;
                case "DetailedHealthCareFunction":
                    return habitable && UsageFunction == UsageFunction.HealthCareFunction;
                case "DetailedRetailFunction":
                    return habitable && UsageFunction == UsageFunction.RetailFunction;
                case "DetailedSportsFunction":
                    return habitable && UsageFunction == UsageFunction.SportsFunction;
                case "DetailedIndustryFunction":
                    return habitable && UsageFunction == UsageFunction.IndustrialFunction;
                // Unlike the other detailed functions, this one does not require a habitable room,
                // since IsResidential reads it for any room with temporary accommodation usage.
                case "DetailedTemporaryAccommodationFunction":
                    return UsageFunction == UsageFunction.TemporaryAccommodationFunction;
                // Exactly one occupancy property is relevant when a scale applies, and none when
                // GetOccupancyLevelType returns null. A null type never equals any of the four
                // typeof values.
                case "OccupancyLevel":
                    return occupancyLevelType == typeof (OccupancyLevel);
                case "OccupancyLevel1To2":
                    return occupancyLevelType == typeof (OccupancyLevel1To2);
                case "OccupancyLevel1To3":
                    return occupancyLevelType == typeof (OccupancyLevel1To3);
                case "OccupancyLevel1To4":
                    return occupancyLevelType == typeof (OccupancyLevel1To4);
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Four habitable room or space types count, plus living rooms and kitchens through
        /// IsLivingRoomOrKitchen.
        /// </summary>
        public virtual bool IsHabitable
        {
            get { return RoomType == RoomType.HabitableRoom || RoomType == RoomType.HabitableRoomWithCookingFacility || RoomType == RoomType.HabitableSpace || RoomType == RoomType.HabitableSpaceWithCookingFacility || IsLivingRoomOrKitchen; }
        }

        public virtual bool IsLivingRoomOrKitchen
        {
            get { return RoomType == RoomType.LivingRoom || RoomType == RoomType.Kitchen; }
        }

        /// <summary>
        /// This identity overload lets the generic setter call SetOccupancyLevels in the same way
        /// as the three shorter scales do.
        /// </summary>
        private static OccupancyLevel GetGenericLevel(OccupancyLevel level)
        {
            return level;
        }

        /// <summary>
        /// Members are matched by name to the same-named generic level. Any value outside B1 and
        /// B2, such as an integer cast to this enum, throws ArgumentOutOfRangeException.
        /// </summary>
        private static OccupancyLevel GetGenericLevel(OccupancyLevel1To2 level)
        {
            switch (level)
            {
                case OccupancyLevel1To2.B1:
                    return OccupancyLevel.B1;
                case OccupancyLevel1To2.B2:
                    return OccupancyLevel.B2;
                default:
                    throw new ArgumentOutOfRangeException("level");
            }
        }

        private static OccupancyLevel GetGenericLevel(OccupancyLevel1To3 level)
        {
            switch (level)
            {
                case OccupancyLevel1To3.B1:
                    return OccupancyLevel.B1;
                case OccupancyLevel1To3.B2:
                    return OccupancyLevel.B2;
                case OccupancyLevel1To3.B3:
                    return OccupancyLevel.B3;
                default:
                    throw new ArgumentOutOfRangeException("level");
            }
        }

        /// <summary>
        /// The 1To4 scale maps one-to-one onto generic B1 to B4. Generic B5 cannot be reached from
        /// this scale.
        /// </summary>
        private static OccupancyLevel GetGenericLevel(OccupancyLevel1To4 level)
        {
            switch (level)
            {
                case OccupancyLevel1To4.B1:
                    return OccupancyLevel.B1;
                case OccupancyLevel1To4.B2:
                    return OccupancyLevel.B2;
                case OccupancyLevel1To4.B3:
                    return OccupancyLevel.B3;
                case OccupancyLevel1To4.B4:
                    return OccupancyLevel.B4;
                default:
                    throw new ArgumentOutOfRangeException("level");
            }
        }

        /// <summary>
        /// This copies one generic level onto every scale except ignoreType, which the calling
        /// setter stores itself. The guard flag is set before any nested setter runs, so those
        /// setters return here immediately instead of recursing.
        /// </summary>
        private void SetOccupancyLevels(OccupancyLevel level, Type ignoreType)
        {
            if (_ignoreOccupancyChange)
                return;
            _ignoreOccupancyChange = true;

            switch (level)
            {
                case OccupancyLevel.B1:
                    if (ignoreType != typeof (OccupancyLevel))
                        OccupancyLevel = OccupancyLevel.B1;
                    if (ignoreType != typeof (OccupancyLevel1To2))
                        OccupancyLevel1To2 = OccupancyLevel1To2.B1;
                    if (ignoreType != typeof (OccupancyLevel1To3))
                        OccupancyLevel1To3 = OccupancyLevel1To3.B1;
                    if (ignoreType != typeof (OccupancyLevel1To4))
                        OccupancyLevel1To4 = OccupancyLevel1To4.B1;
                    break;
                case OccupancyLevel.B2:
                    if (ignoreType != typeof (OccupancyLevel))
                        OccupancyLevel = OccupancyLevel.B2;
                    if (ignoreType != typeof (OccupancyLevel1To2))
                        OccupancyLevel1To2 = OccupancyLevel1To2.B2;
                    if (ignoreType != typeof (OccupancyLevel1To3))
                        OccupancyLevel1To3 = OccupancyLevel1To3.B2;
                    if (ignoreType != typeof (OccupancyLevel1To4))
                        OccupancyLevel1To4 = OccupancyLevel1To4.B2;
                    break;
                // Shorter scales that lack the level fall back to their own value. For generic B3,
                // 1To2 becomes B1 while 1To3 and 1To4 become B3.
                case OccupancyLevel.B3:
                    if (ignoreType != typeof (OccupancyLevel))
                        OccupancyLevel = OccupancyLevel.B3;
                    if (ignoreType != typeof (OccupancyLevel1To2))
                        OccupancyLevel1To2 = OccupancyLevel1To2.B1;
                    if (ignoreType != typeof (OccupancyLevel1To3))
                        OccupancyLevel1To3 = OccupancyLevel1To3.B3;
                    if (ignoreType != typeof (OccupancyLevel1To4))
                        OccupancyLevel1To4 = OccupancyLevel1To4.B3;
                    break;
                // For generic B4, only 1To4 has a matching member, so 1To2 and 1To3 are set to B1.
                case OccupancyLevel.B4:
                    if (ignoreType != typeof (OccupancyLevel))
                        OccupancyLevel = OccupancyLevel.B4;
                    if (ignoreType != typeof (OccupancyLevel1To2))
                        OccupancyLevel1To2 = OccupancyLevel1To2.B1;
                    if (ignoreType != typeof (OccupancyLevel1To3))
                        OccupancyLevel1To3 = OccupancyLevel1To3.B1;
                    if (ignoreType != typeof (OccupancyLevel1To4))
                        OccupancyLevel1To4 = OccupancyLevel1To4.B4;
                    break;
                // For generic B5, no shorter scale has B5, so all three are set to B1.
                case OccupancyLevel.B5:
                    if (ignoreType != typeof (OccupancyLevel))
                        OccupancyLevel = OccupancyLevel.B5;
                    if (ignoreType != typeof (OccupancyLevel1To2))
                        OccupancyLevel1To2 = OccupancyLevel1To2.B1;
                    if (ignoreType != typeof (OccupancyLevel1To3))
                        OccupancyLevel1To3 = OccupancyLevel1To3.B1;
                    if (ignoreType != typeof (OccupancyLevel1To4))
                        OccupancyLevel1To4 = OccupancyLevel1To4.B1;
                    break;
                // Generic values outside B1 to B5 throw here, before the guard flag is cleared
                // again.
                default:
                    throw new ArgumentOutOfRangeException("level");
            }

            _ignoreOccupancyChange = false;
        }

        /// <summary>
        /// Picks which occupancy scale applies to the room, based on usage function and, for some
        /// usages, the detailed function. It returns null when the room is not habitable (other
        /// usage parking for motor vehicles excepted), for residential usage, and for other usage
        /// unless the room is parking for motor vehicles.
        /// </summary>
        private Type GetOccupancyLevelType()
        {
            // Parking for motor vehicles under OtherFunction is exempt from the habitability
            // check. It is the only non-habitable case that can get a scale.
            if (!IsHabitable && !(UsageFunction == UsageFunction.OtherFunction && RoomType == RoomType.ParkingOfMotorVehicles))
                return null;

            Type type = null;

            switch (UsageFunction)
            {
                case UsageFunction.OfficeFunction:
                    type = typeof (OccupancyLevel1To4);
                    break;
                case UsageFunction.EducationFunction:
                    type = typeof (OccupancyLevel1To3);
                    break;
                case UsageFunction.HealthCareFunction:
                    // Health care uses the 1To3 scale only for the Visit detailed function. Every
                    // other health care detail uses 1To4.
                    type = DetailedHealthCareFunction == DetailedHealthCareFunction.Visit ? typeof (OccupancyLevel1To3) : typeof (OccupancyLevel1To4);
                    break;
                case UsageFunction.RetailFunction:
                    type = typeof (OccupancyLevel);
                    break;
                case UsageFunction.AssemblyFunction:
                    // Assembly uses the short 1To2 scale only for WatchingSports. All other
                    // assembly details use 1To3.
                    type = DetailedAssemblyFunction == DetailedAssemblyFunction.WatchingSports ? typeof (OccupancyLevel1To2) : typeof (OccupancyLevel1To3);
                    break;
                case UsageFunction.SportsFunction:
                    type = typeof (OccupancyLevel);
                    break;
                case UsageFunction.TemporaryAccommodationFunction:
                    type = typeof (OccupancyLevel1To4);
                    break;
                case UsageFunction.DetentionFunction:
                    type = DetailedDetentionFunction == DetailedDetentionFunction.Visit ? typeof (OccupancyLevel1To3) : typeof (OccupancyLevel1To4);
                    break;
                case UsageFunction.IndustrialFunction:
                    type = typeof (OccupancyLevel);
                    break;
                case UsageFunction.OtherFunction:
                    // A habitable room with OtherFunction usage that is not parking leaves type
                    // null, so no occupancy scale applies.
                    if (RoomType == RoomType.ParkingOfMotorVehicles)
                        type = typeof (OccupancyLevel);
                    break;
                // Both residential usages fall through with type still null, so the room has no
                // occupancy scale.
                case UsageFunction.ResidentialFunction:
                case UsageFunction.ResidentialFunctionForElderly:
                    break;
                default:
                    // UsageFunction values not listed above throw rather than returning null.
                    throw new ArgumentOutOfRangeException();
            }

            return type;
        }

        /// <summary>
        /// isRelevant is false exactly when no scale applies, and the result is then B1. Otherwise,
        /// the value stored on the selected scale is converted to the generic enum. For example, a
        /// habitable office room reads OccupancyLevel1To4, and B3 there yields generic B3.
        /// </summary>
        public virtual OccupancyLevel GetActualOccupancyLevel(out bool isRelevant)
        {
            var occupancyLevelType = GetOccupancyLevelType();
            isRelevant = occupancyLevelType != null;

            var result = OccupancyLevel.B1;
            if (occupancyLevelType == typeof (OccupancyLevel1To2))
                result = ConvertOccupancyLevel1To2(OccupancyLevel1To2);
            else if (occupancyLevelType == typeof (OccupancyLevel1To3))
                result = ConvertOccupancyLevel1To3(OccupancyLevel1To3);
            else if (occupancyLevelType == typeof (OccupancyLevel1To4))
                result = ConvertOccupancyLevel1To4(OccupancyLevel1To4);
            else if (occupancyLevelType == typeof (OccupancyLevel))
                result = OccupancyLevel;
            
            return result;
        }

        /// <summary>
        /// This is a plain enum cast, so it maps by underlying numeric value, not by member name as
        /// GetGenericLevel does.
        /// </summary>
        private static OccupancyLevel ConvertOccupancyLevel1To2(OccupancyLevel1To2 occupancyLevel1To2)
        {
            return (OccupancyLevel) occupancyLevel1To2;
        }

        private static OccupancyLevel ConvertOccupancyLevel1To3(OccupancyLevel1To3 occupancyLevel1To3)
        {
            return (OccupancyLevel) occupancyLevel1To3;
        }

        /// <summary>
        /// As with the other conversions, the result is whichever OccupancyLevel member shares the
        /// numeric value of the 1To4 member.
        /// </summary>
        private static OccupancyLevel ConvertOccupancyLevel1To4(OccupancyLevel1To4 occupancyLevel1To4)
        {
            return (OccupancyLevel) occupancyLevel1To4;
        }

        #endregion
    }
}
