/*
 * Holds the design inputs for one building as a domain object, with each public property storing
 * its value in a private DomainProperty field named after that property. Attributes tag which
 * calculation modules read each input: heating, ventilation or both. BuildingStyle is not stored;
 * it is derived on each read from the shape property and whichever sub-type property that shape
 * selects, and it throws for values it does not map. IsRelevant links the inputs, so whether a
 * property applies depends on the current values of others, such as the shape, the decree flag or
 * the Qv10 choice.
 */
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System;
using static Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    /// <summary>
    /// Serializable, so the readonly DomainProperty fields at the end carry all the state; the
    /// properties hold nothing and only forward to those fields.
    /// </summary>
    [Serializable]
    public class BuildingDesignConditions : DomainObject
    {
        /// <summary>
        /// Every stored input follows this pattern: a virtual property whose getter and setter read
        /// and write the Value of its matching field, so a subclass can override access while the
        /// value still lives in the field.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual bool MeetsBuildingDecree
        {
            get => _meetsBuildingDecree.Value;
            set => _meetsBuildingDecree.Value = value;
        }

        /// <summary>
        /// Applies only while MeetsBuildingDecree is true, as does
        /// CheckMinimumRequirementsBuildingDecree; see IsRelevant.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual YearOfBuildingDecreeType YearOfBuildingDecree
        {
            get => _yearOfBuildingDecree.Value;
            set => _yearOfBuildingDecree.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool CheckMinimumRequirementsBuildingDecree
        {
            get => _checkMinimumRequirementsBuildingDecree.Value;
            set => _checkMinimumRequirementsBuildingDecree.Value = value;
        }

        /// <summary>
        /// Counts as relevant only when the derived BuildingStyle differs from that enum's default
        /// value.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual CertaintyClass CertaintyClass
        {
            get => _certaintyClass.Value;
            set => _certaintyClass.Value = value;
        }

        /// <summary>
        /// Switches YearOfBuild on; it has no relevance condition of its own and falls through to
        /// the base class rule.
        /// </summary>
        [CalculationModuleUsage(Ventilation)]
        public virtual bool IsExistingBuilding
        {
            get => _isExistingBuilding.Value;
            set => _isExistingBuilding.Value = value;
        }

        /// <summary>
        /// Applies only while IsExistingBuilding is true.
        /// </summary>
        [CalculationModuleUsage(Ventilation)]
        public virtual int YearOfBuild
        {
            get => _yearOfBuild.Value;
            set => _yearOfBuild.Value = value;
        }

        /// <summary>
        /// Also tagged as exposed building design data; relevant when the shape is either the
        /// enum's default value or BuildingWithoutHood.
        /// </summary>
        [CalculationModuleUsage(Ventilation)]
        [ExposedDataUsage(ExposedDataType.BuildingDesign)]
        public virtual ResidentialTypeSingleStorey ResidentialTypeSingleStorey
        {
            get => _residentialTypeSingleStorey.Value;
            set => _residentialTypeSingleStorey.Value = value;
        }

        /// <summary>
        /// NumberOfApartments and NumberOfNeighboringApartments split the multi-storey case: the
        /// first applies only to WholeBuilding, the second to every other multi-storey type, and
        /// neither applies outside that shape.
        /// </summary>
        [CalculationModuleUsage(Ventilation)]
        public virtual int NumberOfApartments
        {
            get => _numberOfApartments.Value;
            set => _numberOfApartments.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual NumberOfNeighboringApartmentsType NumberOfNeighboringApartments
        {
            get => _numberOfNeighboringApartments.Value;
            set => _numberOfNeighboringApartments.Value = value;
        }

        /// <summary>
        /// The central switch of the class: it decides which of the three sub-type properties is
        /// relevant and which mapping BuildingStyle uses. Heating | Ventilation combines both
        /// module flags.
        /// </summary>
        [CalculationModuleUsage(Heating | Ventilation)]
        [ExposedDataUsage(ExposedDataType.BuildingDesign)]
        public virtual BuildingShapeType BuildingShapeType
        {
            get => _buildingShapeType.Value;
            set => _buildingShapeType.Value = value;
        }

        /// <summary>
        /// Read by BuildingStyle only while the shape is BuildingWithHood. The without-hood choice
        /// lives in its own field, so switching the shape back and forth leaves each stored choice
        /// untouched.
        /// </summary>
        [CalculationModuleUsage(Heating | Ventilation)]
        public virtual BuildingWithHoodType BuildingWithHoodType
        {
            get => _buildingWithHoodType.Value;
            set => _buildingWithHoodType.Value = value;
        }

        [CalculationModuleUsage(Heating | Ventilation)]
        public virtual BuildingWithoutHoodType BuildingWithoutHoodType
        {
            get => _buildingWithoutHoodType.Value;
            set => _buildingWithoutHoodType.Value = value;
        }

        /// <summary>
        /// Read only for the multi-storey shape: WholeBuilding leads to ApartmentBuilding and
        /// NumberOfApartments, and any other value leads to the neighbor-count path.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual MultiStoreyBuildingType MultiStoreyBuildingType
        {
            get => _multiStoreyBuildingType.Value;
            set => _multiStoreyBuildingType.Value = value;
        }

        [CalculationModuleUsage(Ventilation)]
        public virtual BuildType BuildType
        {
            get => _buildType.Value;
            set => _buildType.Value = value;
        }

        /// <summary>
        /// Relevant only for the multi-storey shape, even though it is tagged for both modules.
        /// </summary>
        [CalculationModuleUsage(Heating | Ventilation)]
        public virtual FacadeType FacadeType
        {
            get => _facadeType.Value;
            set => _facadeType.Value = value;
        }

        [CalculationModuleUsage(Ventilation)]
        public virtual FloorConstructionMassType FloorConstructionMassType
        {
            get => _floorConstructionMassType.Value;
            set => _floorConstructionMassType.Value = value;
        }

        /// <summary>
        /// The only stored input here without a CalculationModuleUsage attribute, and its field is
        /// built with a different argument pattern from the others.
        /// </summary>
        public virtual GroundLevelBoundaryConditions GroundLevelBoundaryConditions
        {
            get => _groundLevelBoundaryConditions.Value;
            set => _groundLevelBoundaryConditions.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual FacadeDistributionType FacadeDistributionType
        {
            get => _facadeDistributionType.Value;
            set => _facadeDistributionType.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual HeatGenerationType HeatGenerationType
        {
            get => _heatGenerationType.Value;
            set => _heatGenerationType.Value = value;
        }

        /// <summary>
        /// Relevant only while MeetsBuildingDecree is false, the inverse of the decree-year inputs.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual bool HasOpenableWindows
        {
            get => _hasOpenableWindows.Value;
            set => _hasOpenableWindows.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool HeatContentBuildingBasedOnFlatRate
        {
            get => _heatContentBuildingBasedOnFlatRate.Value;
            set => _heatContentBuildingBasedOnFlatRate.Value = value;
        }

        /// <summary>
        /// Relevant only while HeatContentBuildingBasedOnFlatRate is true.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual ThermalMassTypeBuilding ThermalMassType
        {
            get => _thermalMassType.Value;
            set => _thermalMassType.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual BuildingKind BuildingKind
        {
            get => _buildingKind.Value;
            set => _buildingKind.Value = value;
        }

        /// <summary>
        /// Chooses which Qv10 value applies. Measured makes MeasuredQv10 relevant and Specific
        /// makes SpecificQv10 relevant; any other choice, such as FlatRate, makes neither relevant.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual Qv10Type Qv10Type
        {
            get => _qv10Type.Value;
            set => _qv10Type.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual Qv10 MeasuredQv10
        {
            get => _measuredQv10.Value;
            set => _measuredQv10.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual Qv10 SpecificQv10
        {
            get => _specificQv10.Value;
            set => _specificQv10.Value = value;
        }

        /// <summary>
        /// This and the five boolean inputs after it have no relevance condition of their own and
        /// defer to the base class.
        /// </summary>
        [CalculationModuleUsage(Heating)]
        public virtual bool HasHigherDesignIndoorTemperatures
        {
            get => _hasHigherDesignIndoorTemperatures.Value;
            set => _hasHigherDesignIndoorTemperatures.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool HasBoxShape
        {
            get => _hasBoxShape.Value;
            set => _hasBoxShape.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool VolumeExceedsTenThousandSquareMeters
        {
            get => _volumeExceedsTenThousandSquareMeters.Value;
            set => _volumeExceedsTenThousandSquareMeters.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool HasSkylightsOrFireDampers
        {
            get => _hasSkylightsOrFireDampers.Value;
            set => _hasSkylightsOrFireDampers.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool HasOppositeDoors
        {
            get => _hasOppositeDoors.Value;
            set => _hasOppositeDoors.Value = value;
        }

        [CalculationModuleUsage(Heating)]
        public virtual bool IsNotStony
        {
            get => _isNotStony.Value;
            set => _isNotStony.Value = value;
        }

        /// <summary>
        /// Derived on every read and never stored: the shape picks a mapping, and that mapping
        /// reads its own sub-type. For example, BuildingWithHood with CornerRow yields
        /// SemiDetached, and MultiStoreyBuilding with WholeBuilding yields ApartmentBuilding.
        /// </summary>
        public virtual BuildingStyle BuildingStyle
        {
            get
            {
                // A BuildingShapeType value without a case here throws on every read of
                // BuildingStyle, including the read inside the CertaintyClass relevance check.
                switch (BuildingShapeType)
                {
                    case BuildingShapeType.BuildingWithHood:
                        return BuildingStyleDependingOnBuildingWithHoodType;
                    case BuildingShapeType.BuildingWithoutHood:
                        return BuildingStyleDependingOnBuildingWithoutHoodType;
                    case BuildingShapeType.MultiStoreyBuilding:
                        switch (MultiStoreyBuildingType)
                        {
                            case MultiStoreyBuildingType.WholeBuilding:
                                return BuildingStyle.ApartmentBuilding;
                            default:
                                // Multi-storey types other than WholeBuilding are accepted by
                                // their integer value, not by name. Underlying values 0 through 3
                                // go to the neighbor-count mapping, so 2 maps there while 4 or -1
                                // throws. WholeBuilding has already returned above, even if its
                                // own value lies in that range.
                                var multiStoreyBuildingTypeValue = (int)MultiStoreyBuildingType;
                                if (multiStoreyBuildingTypeValue >= 0 && multiStoreyBuildingTypeValue <= 3)
                                    return BuildingStyleDependingOnApartment;
                                // Reached for underlying values below 0 or above 3.
                                throw CreateValueNotHandledException(MultiStoreyBuildingType);
                        }
                    default:
                        throw CreateValueNotHandledException(BuildingShapeType);
                }
            }
        }

        /// <summary>
        /// Maps the with-hood sub-type: MiddleRow becomes RowHouse, CornerRow becomes SemiDetached,
        /// and both detached roof variants collapse to Detached.
        /// </summary>
        BuildingStyle BuildingStyleDependingOnBuildingWithHoodType
        {
            get
            {
                switch (BuildingWithHoodType)
                {
                    case BuildingWithHoodType.MiddleRow:
                        return BuildingStyle.RowHouse;
                    case BuildingWithHoodType.CornerRow:
                        return BuildingStyle.SemiDetached;
                    case BuildingWithHoodType.DetachedWithSemiFlatRoof:
                    case BuildingWithHoodType.DetachedWithPointedRoof:
                        return BuildingStyle.Detached;
                    default:
                        throw CreateValueNotHandledException(BuildingWithHoodType);
                }
            }
        }

        /// <summary>
        /// Maps the neighbor count for multi-storey types other than WholeBuilding; Two, Three and
        /// FourOrMore each get their own style, and anything else throws.
        /// </summary>
        BuildingStyle BuildingStyleDependingOnApartment
        {
            get
            {
                switch (NumberOfNeighboringApartments)
                {
                    case NumberOfNeighboringApartmentsType.Two:
                        return BuildingStyle.ApartmentTwoNeighbors;
                    case NumberOfNeighboringApartmentsType.Three:
                        return BuildingStyle.ApartmentThreeNeighbors;
                    case NumberOfNeighboringApartmentsType.FourOrMore:
                        return BuildingStyle.ApartmentFourOrMoreNeighbors;
                    default:
                        throw CreateValueNotHandledException(NumberOfNeighboringApartments);
                }
            }
        }

        /// <summary>
        /// Mirrors the with-hood mapping but has a single Detached case; the two enums are separate
        /// types, so each needs its own switch.
        /// </summary>
        BuildingStyle BuildingStyleDependingOnBuildingWithoutHoodType
        {
            get
            {
                switch (BuildingWithoutHoodType)
                {
                    case BuildingWithoutHoodType.MiddleRow:
                        return BuildingStyle.RowHouse;
                    case BuildingWithoutHoodType.CornerRow:
                        return BuildingStyle.SemiDetached;
                    case BuildingWithoutHoodType.Detached:
                        return BuildingStyle.Detached;
                    default:
                        throw CreateValueNotHandledException(BuildingWithoutHoodType);
                }
            }
        }

        /// <summary>
        /// Answers, for each property name, whether that input currently applies, judged from the
        /// live values of other properties. Changing one input can therefore switch others on or
        /// off, for example setting Qv10Type to Measured.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(YearOfBuildingDecree):
                case nameof(CheckMinimumRequirementsBuildingDecree):
                    return MeetsBuildingDecree;
                case nameof(CertaintyClass):
                    // Reads BuildingStyle, so an unmapped shape or sub-type value throws from this
                    // check too.
                    return BuildingStyle != default(BuildingStyle);
                case nameof(YearOfBuild):
                    return IsExistingBuilding;
                case nameof(ResidentialTypeSingleStorey):
                    return BuildingShapeType == default(BuildingShapeType)
                        || BuildingShapeType == BuildingShapeType.BuildingWithoutHood;
                case nameof(NumberOfApartments):
                    return BuildingShapeType == BuildingShapeType.MultiStoreyBuilding
                        && MultiStoreyBuildingType == MultiStoreyBuildingType.WholeBuilding;
                case nameof(NumberOfNeighboringApartments):
                    return BuildingShapeType == BuildingShapeType.MultiStoreyBuilding
                        && MultiStoreyBuildingType != MultiStoreyBuildingType.WholeBuilding;
                case nameof(BuildingWithHoodType):
                    return BuildingShapeType == BuildingShapeType.BuildingWithHood;
                case nameof(BuildingWithoutHoodType):
                    return BuildingShapeType == BuildingShapeType.BuildingWithoutHood;
                case nameof(MultiStoreyBuildingType):
                    return BuildingShapeType == BuildingShapeType.MultiStoreyBuilding;
                case nameof(FacadeType):
                    return BuildingShapeType == BuildingShapeType.MultiStoreyBuilding;
                case nameof(HasOpenableWindows):
                    return !MeetsBuildingDecree;
                case nameof(ThermalMassType):
                    return HeatContentBuildingBasedOnFlatRate;
                case nameof(MeasuredQv10):
                    return Qv10Type == Qv10Type.Measured;
                case nameof(SpecificQv10):
                    return Qv10Type == Qv10Type.Specific;
                default:
                    // Every property without its own case, such as BuildingShapeType itself, gets
                    // the base DomainObject rule.
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Each field is created inline with nameof of its property, so the name it receives stays
        /// in step with the property name that IsRelevant matches on. Most fields pass three
        /// arguments, and a few pass only two.
        /// </summary>
        readonly DomainProperty<bool> _meetsBuildingDecree
            = new DomainProperty<bool>(nameof(MeetsBuildingDecree), false, true);

        readonly DomainProperty<YearOfBuildingDecreeType> _yearOfBuildingDecree
            = new DomainProperty<YearOfBuildingDecreeType>(nameof(YearOfBuildingDecree), false,
                YearOfBuildingDecreeType.Year2012);

        readonly DomainProperty<bool> _checkMinimumRequirementsBuildingDecree
            = new DomainProperty<bool>(nameof(CheckMinimumRequirementsBuildingDecree), false, true);

        readonly DomainProperty<CertaintyClass> _certaintyClass
            = new DomainProperty<CertaintyClass>(nameof(CertaintyClass), false, CertaintyClass.ClassA);

        readonly DomainProperty<bool> _isExistingBuilding
            = new DomainProperty<bool>(nameof(IsExistingBuilding), false, false);

        readonly DomainProperty<int> _yearOfBuild = new DomainProperty<int>(nameof(YearOfBuild), false, 1985);

        readonly DomainProperty<ResidentialTypeSingleStorey> _residentialTypeSingleStorey
            = new DomainProperty<ResidentialTypeSingleStorey>(nameof(ResidentialTypeSingleStorey), false,
                ResidentialTypeSingleStorey.SingleFamilyHouse);

        readonly DomainProperty<int> _numberOfApartments
            = new DomainProperty<int>(nameof(NumberOfApartments), false, 1);

        readonly DomainProperty<NumberOfNeighboringApartmentsType> _numberOfNeighboringApartments
            = new DomainProperty<NumberOfNeighboringApartmentsType>(nameof(NumberOfNeighboringApartments), false,
                NumberOfNeighboringApartmentsType.Two);

        readonly DomainProperty<BuildingShapeType> _buildingShapeType
            = new DomainProperty<BuildingShapeType>(nameof(BuildingShapeType), false,
                BuildingShapeType.BuildingWithHood);

        readonly DomainProperty<BuildingWithHoodType> _buildingWithHoodType
            = new DomainProperty<BuildingWithHoodType>(nameof(BuildingWithHoodType), false,
                BuildingWithHoodType.MiddleRow);

        readonly DomainProperty<BuildingWithoutHoodType> _buildingWithoutHoodType
            = new DomainProperty<BuildingWithoutHoodType>(nameof(BuildingWithoutHoodType), false,
                BuildingWithoutHoodType.MiddleRow);

        readonly DomainProperty<MultiStoreyBuildingType> _multiStoreyBuildingType
            = new DomainProperty<MultiStoreyBuildingType>(nameof(MultiStoreyBuildingType), false,
                MultiStoreyBuildingType.Standard);

        readonly DomainProperty<BuildType> _buildType
            = new DomainProperty<BuildType>(nameof(BuildType), false, BuildType.MixedHeavy);

        readonly DomainProperty<FacadeType> _facadeType
            = new DomainProperty<FacadeType>(nameof(FacadeType), false, FacadeType.StandardFacade);

        readonly DomainProperty<FloorConstructionMassType> _floorConstructionMassType
            = new DomainProperty<FloorConstructionMassType>(nameof(FloorConstructionMassType), false,
                FloorConstructionMassType.MediumMassClosedCeiling);

        readonly DomainProperty<GroundLevelBoundaryConditions> _groundLevelBoundaryConditions
            = new DomainProperty<GroundLevelBoundaryConditions>(nameof(GroundLevelBoundaryConditions), true);

        readonly DomainProperty<FacadeDistributionType> _facadeDistributionType
            = new DomainProperty<FacadeDistributionType>(nameof(FacadeDistributionType), false,
                FacadeDistributionType.AccordingToGeometry);

        readonly DomainProperty<HeatGenerationType> _heatGenerationType
            = new DomainProperty<HeatGenerationType>(nameof(HeatGenerationType), false,
                HeatGenerationType.AccordingToEmission);

        readonly DomainProperty<bool> _hasOpenableWindows
            = new DomainProperty<bool>(nameof(HasOpenableWindows), false);

        readonly DomainProperty<bool> _heatContentBuildingBasedOnFlatRate
            = new DomainProperty<bool>(nameof(HeatContentBuildingBasedOnFlatRate), false, false);

        readonly DomainProperty<ThermalMassTypeBuilding> _thermalMassType
            = new DomainProperty<ThermalMassTypeBuilding>(nameof(ThermalMassType), false,
                ThermalMassTypeBuilding.Heavy);

        readonly DomainProperty<BuildingKind> _buildingKind
            = new DomainProperty<BuildingKind>(nameof(BuildingKind), false,
                BuildingKind.NewBuilding);

        readonly DomainProperty<Qv10Type> _qv10Type
            = new DomainProperty<Qv10Type>(nameof(Qv10Type), false, Qv10Type.FlatRate);

        /// <summary>
        /// MeasuredQv10 and SpecificQv10 are separate fields of the same Qv10 type, so the two
        /// values are kept apart and Qv10Type only decides which one is relevant.
        /// </summary>
        readonly DomainProperty<Qv10> _measuredQv10 = new DomainProperty<Qv10>(nameof(MeasuredQv10), false);

        readonly DomainProperty<Qv10> _specificQv10 = new DomainProperty<Qv10>(nameof(SpecificQv10), false);

        readonly DomainProperty<bool> _hasHigherDesignIndoorTemperatures
            = new DomainProperty<bool>(nameof(HasHigherDesignIndoorTemperatures), false, false);

        readonly DomainProperty<bool> _hasBoxShape = new DomainProperty<bool>(nameof(HasBoxShape), false, false);

        readonly DomainProperty<bool> _volumeExceedsTenThousandSquareMeters
            = new DomainProperty<bool>(nameof(VolumeExceedsTenThousandSquareMeters), false, false);

        readonly DomainProperty<bool> _hasSkylightsOrFireDampers
            = new DomainProperty<bool>(nameof(HasSkylightsOrFireDampers), false, false);

        readonly DomainProperty<bool> _hasOppositeDoors
            = new DomainProperty<bool>(nameof(HasOppositeDoors), false, false);

        readonly DomainProperty<bool> _isNotStony
            = new DomainProperty<bool>(nameof(IsNotStony), false, false);
    }
}
