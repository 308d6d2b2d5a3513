/*
 * Holds the air-distribution settings that hang on an air handling unit: whether there are ducts,
 * their structure, insulation, placement and air-tightness class, plus an owned
 * distribution-temperature child. Each value sits in a named DomainProperty with its own default.
 * The constructor stores the AHU link and creates the child with this object as its owner.
 * IsRelevant chains the settings: HasAirDucts depends on the AHU's mechanical supply, and the
 * other duct settings depend on HasAirDucts and on AHU features, so Ahu must be non-null before
 * those getters run. The DistributionTemperature setter and DoDomainCopy keep the child's
 * back-reference on its current owner.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class AirDistribution : DomainObject
    {
        private const bool DefaultHasAirDucts = true;
        private const AirDistributionStructure DefaultStructure = AirDistributionStructure.SupplyAtFacades;
        private const bool DefaultIsInsulated = false;
        private const bool DefaultIsInsideBuilding = false;
        private const DuctAirTightnessClass DefaultAirTightnessClass = DuctAirTightnessClass.Unknown;
        // Parameters AHU
        private readonly DomainProperty<AhuData> _ahu;

        private readonly DomainProperty<DuctAirTightnessClass> _airTightnessClass = new DomainProperty<DuctAirTightnessClass>("AirTightnessClass", false, DefaultAirTightnessClass);
        // Distributiesysteem
        private readonly DomainProperty<bool> _hasAirDucts = new DomainProperty<bool>("HasAirDucts", false, DefaultHasAirDucts);
        private readonly DomainProperty<bool> _isInsideBuilding = new DomainProperty<bool>("IsInsideBuilding", false, DefaultIsInsideBuilding);
        private readonly DomainProperty<bool> _isInsulated = new DomainProperty<bool>("IsInsulated", false, DefaultIsInsulated);

        private readonly DomainProperty<AirDistributionStructure> _structure = new DomainProperty<AirDistributionStructure>("Structure", false, DefaultStructure);
        private readonly DomainProperty<DistributedAirTemperature> _distributionTemperature;

        public AirDistribution() : this(null)
        {
        }

        public AirDistribution(AhuData ahu)
        {
            // The AHU link is kept in a DomainProperty like the other values, but its public
            // property is marked Persistence(false).
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
            // Each new instance gets its own temperature child that already points back at this
            // object, so DistributionTemperature is not null after construction.
            _distributionTemperature = new DomainProperty<DistributedAirTemperature>("DistributionTemperature", true, new DistributedAirTemperature(this));
        }

        /// <summary>
        /// Link to the AHU that hangs on the AirDistribution object.
        /// </summary>
        [Persistence(false)]
        public virtual AhuData Ahu
        {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        /// <summary>
        /// Does the building have air ducts ?
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual bool HasAirDucts
        {
            // When the field is not relevant (the AHU has no mechanical air supply) this reports
            // true whatever is stored. Example: HasMechanicalAirSupply false and stored value
            // false gives true; with mechanical supply the stored value (default true) is
            // returned.
            get { return !IsRelevant("HasAirDucts") || _hasAirDucts.Value; }
            set { _hasAirDucts.Value = value; }
        }

        /// <summary>
        /// The distribution temperature of the distributed air
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.EmissionModel)]
        public virtual DistributedAirTemperature DistributionTemperature
        {
            get { return _distributionTemperature.Value; }
            set
            {
                DistributedAirTemperature oldDistributionTemperature = _distributionTemperature.Value;
                // Assigning the instance that is already held does nothing, so the child is not
                // detached and reattached to the same owner.
                if (oldDistributionTemperature != value)
                {
                    if (oldDistributionTemperature != null)
                    {
                        // The replaced child is detached first so it no longer names this object
                        // as its owner.
                        oldDistributionTemperature.AirDistribution = null;
                    }
                    _distributionTemperature.Value = value;
                    // The back-reference is written only when it does not already point here.
                    if (value != null && value.AirDistribution != this)
                    {
                        // The child is given ThisOrProxy cast to AirDistribution rather than this.
                        value.AirDistribution = (AirDistribution) ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Distributionsystem
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual AirDistributionStructure Structure
        {
            get { return _structure.Value; }
            set { _structure.Value = value; }
        }

        /// <summary>
        /// Are the ducts insulated?
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual bool IsInsulated
        {
            get { return _isInsulated.Value; }
            set { _isInsulated.Value = value; }
        }

        /// <summary>
        /// Are they run indoors ?
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual bool IsInsideBuilding
        {
            get { return _isInsideBuilding.Value; }
            set { _isInsideBuilding.Value = value; }
        }

        /// <summary>
        /// Air-tightness class
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual DuctAirTightnessClass AirTightnessClass
        {
            get { return _airTightnessClass.Value; }
            set { _airTightnessClass.Value = value; }
        }

        /// <summary>
        /// Relevance is derived from the AHU and from HasAirDucts, whose getter runs this method
        /// again for "HasAirDucts". Example: without mechanical supply HasAirDucts reads true, so
        /// Structure depends on HasHeatingCoil alone while AirTightnessClass is irrelevant. With
        /// mechanical supply, ducts and no heating coil, only AirTightnessClass stays relevant. Any
        /// other name falls through to the base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "HasAirDucts":
                    return Ahu.HasMechanicalAirSupply;
                case "IsInsideBuilding":
                case "IsInsulated":
                case "Structure":
                    return HasAirDucts && Ahu.HasHeatingCoil;
                case "AirTightnessClass":
                    return Ahu.HasMechanicalAirSupply && HasAirDucts;
            }

            return base.IsRelevant(propertyName);
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            AirDistribution copy = (AirDistribution) base.DoDomainCopy(container, deepCopy);
            // Only a deep copy repoints the copied child to the copy, so its back-reference does
            // not stay on the source object; a shallow copy is returned as the base made it.
            if (deepCopy && copy.DistributionTemperature != null)
            {
                copy.DistributionTemperature.AirDistribution = copy;
            }

            return copy;
        }
    }
}
