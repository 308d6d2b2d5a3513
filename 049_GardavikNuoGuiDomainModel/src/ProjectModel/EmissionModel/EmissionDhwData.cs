/*
 * Holds the domestic hot water emission settings: which tap points are served (kitchen, bathroom),
 * the residential efficiency method, the pipe diameter and lengths, the linked hot water
 * distribution and an optional shower heat recovery. Each setting lives in a DomainProperty that
 * starts at the matching public static default. IsRelevant hides the pipe and recovery settings
 * unless the flags or method that enable them are set. DistributionIsRelevant and
 * CheckDistribution decide whether a missing distribution matters for a residential or
 * non-residential building. Through ILibraryItemUser, IsUsed reports whether a given library
 * distribution is the one linked here.
 */
using System;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
    [ExposedDataUsage(ExposedDataType.NetCentral)]
    public class EmissionDhwData
        : DomainObject, ILibraryItemUser
    {
        /// <summary>
        /// Defaults used to seed the properties below: both tap points start as used and the
        /// efficiency method starts as Simple.
        /// </summary>
        public static readonly bool DefaultUsedForBathroom = true;
        public static readonly bool DefaultUsedForKitchen = true;
        public static readonly DhwEmissionEfficiencyMethodResidential DefaultDhwEmissionEfficiencyMethodResidential = DhwEmissionEfficiencyMethodResidential.Simple;
        public static readonly DhwEmissionPipesInternalDiameter DefaultEmissionPipesInternalDiameter = DhwEmissionPipesInternalDiameter.Large;
        /// <summary>
        /// Both default pipe lengths are 14 m, but IsRelevant only exposes them under the Extended
        /// method.
        /// </summary>
        public static readonly LengthInMeter DefaultEmissionPipesLengthKitchen = 14;
        public static readonly LengthInMeter DefaultEmissionPipesLengthBathroom = 14;
        public static readonly bool DefaultMaxEmissionPipesLengthIsSmallNonResidential = false;

        /// <summary>
        /// No distribution is linked by default, so CheckDistribution is false for a new object
        /// until one is assigned, whenever a distribution is relevant.
        /// </summary>
        public static readonly DistributionDhw DefaultDistribution = null;

        public static readonly bool DefaultHasShowerHeatRecovery = false;
        public static readonly ShowerHeatRecovery DefaultShowerHeatRecovery = null;

        private readonly DomainProperty<bool> _usedForBathroom = new DomainProperty<bool>("UsedForBathroom", false, DefaultUsedForBathroom);
        private readonly DomainProperty<bool> _usedForKitchen = new DomainProperty<bool>("UsedForKitchen", false, DefaultUsedForKitchen);
        private readonly DomainProperty<DhwEmissionEfficiencyMethodResidential> _emissionEfficiencyMethodResidential = new DomainProperty<DhwEmissionEfficiencyMethodResidential>("EmissionEfficiencyMethodResidential", false, DefaultDhwEmissionEfficiencyMethodResidential);
        private readonly DomainProperty<DhwEmissionPipesInternalDiameter> _emissionPipesInternalDiameter = new DomainProperty<DhwEmissionPipesInternalDiameter>("EmissionPipesInternalDiameter", false, DefaultEmissionPipesInternalDiameter);
        private readonly DomainProperty<LengthInMeter> _emissionPipesLengthKitchen = new DomainProperty<LengthInMeter>("EmissionPipesLengthKitchen", false, DefaultEmissionPipesLengthKitchen);
        private readonly DomainProperty<LengthInMeter> _emissionPipesLengthBathroom = new DomainProperty<LengthInMeter>("EmissionPipesLengthBathroom", false, DefaultEmissionPipesLengthBathroom);
        private readonly DomainProperty<bool> _maxEmissionPipesLengthIsSmallNonResidential = new DomainProperty<bool>("MaxEmissionPipesLengthIsSmallNonResidential", false, DefaultMaxEmissionPipesLengthIsSmallNonResidential);
        /// <summary>
        /// Holds a library item; IsUsed compares against this value when the library asks whether
        /// the item is referenced.
        /// </summary>
        private readonly DomainProperty<DistributionDhw> _distribution = new DomainProperty<DistributionDhw>("Distribution", false, DefaultDistribution);
        private readonly DomainProperty<bool> _hasShowerHeatRecovery = new DomainProperty<bool>("HasShowerHeatRecovery", false, DefaultHasShowerHeatRecovery);
        private readonly DomainProperty<ShowerHeatRecovery> _showerHeatRecovery = new DomainProperty<ShowerHeatRecovery>("ShowerHeatRecovery", true, DefaultShowerHeatRecovery);

        public EmissionDhwData() { }
        
        public virtual bool UsedForBathroom
        {
            get { return _usedForBathroom.Value; }
            set { _usedForBathroom.Value = value; }
        }

        public virtual bool UsedForKitchen
        {
            get { return _usedForKitchen.Value; }
            set { _usedForKitchen.Value = value; }
        }

        public virtual DhwEmissionEfficiencyMethodResidential EmissionEfficiencyMethodResidential
        {
            get { return _emissionEfficiencyMethodResidential.Value; }
            set { _emissionEfficiencyMethodResidential.Value = value; }
        }

        public virtual DhwEmissionPipesInternalDiameter EmissionPipesInternalDiameter
        {
            get { return _emissionPipesInternalDiameter.Value; }
            set { _emissionPipesInternalDiameter.Value = value; }
        }

        public virtual LengthInMeter EmissionPipesLengthKitchen
        {
            get { return _emissionPipesLengthKitchen.Value; }
            set { _emissionPipesLengthKitchen.Value = value; }
        }

        public virtual LengthInMeter EmissionPipesLengthBathroom
        {
            get { return _emissionPipesLengthBathroom.Value; }
            set { _emissionPipesLengthBathroom.Value = value; }
        }

        public virtual bool MaxEmissionPipesLengthIsSmallNonResidential
        {
            get { return _maxEmissionPipesLengthIsSmallNonResidential.Value; }
            set { _maxEmissionPipesLengthIsSmallNonResidential.Value = value; }
        }

        public virtual DistributionDhw Distribution
        {
            get { return _distribution.Value; }
            set { _distribution.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
        public virtual bool HasShowerHeatRecovery
        {
            get { return _hasShowerHeatRecovery.Value; }
            set { _hasShowerHeatRecovery.Value = value; }
        }

        public virtual ShowerHeatRecovery ShowerHeatRecovery
        {
            get { return _showerHeatRecovery.Value; }
            set { _showerHeatRecovery.Value = value; }
        }

        /// <summary>
        /// Reaches the generation system through the linked distribution's data, returning null
        /// when no distribution is linked.
        /// </summary>
        public virtual Generation GetGenerationSystem()
        {
            return Distribution != null ? Distribution.Data.Generation : null;
        }

        /// <summary>
        /// True when no distribution is needed or one is set; for example, a residential case with
        /// UsedForKitchen and UsedForBathroom both false passes even with a null Distribution.
        /// </summary>
        public virtual bool CheckDistribution(ResidentialOrNonResidential isResidentialOrNonResidential)
        {
            return !DistributionIsRelevant(isResidentialOrNonResidential) || Distribution != null;
        }

        /// <summary>
        /// Residential kinds need a distribution only if at least one tap point is used,
        /// non-residential kinds always need one, and any other enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual bool DistributionIsRelevant(ResidentialOrNonResidential isResidentialOrNonResidential)
        {
            switch (isResidentialOrNonResidential)
            {
                case ResidentialOrNonResidential.Residential:
                case ResidentialOrNonResidential.ResidentialRemarkableSituations:
                    return UsedForKitchen || UsedForBathroom;
                case ResidentialOrNonResidential.NonResidential:
                case ResidentialOrNonResidential.NonResidentialExceptionalMeasures:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException("isResidentialOrNonResidential");
            }
        }

        #region DomainObject

        /// <summary>
        /// Pipe diameter depends only on the kitchen flag, while each pipe length also needs the
        /// Extended method; with the default Simple method both lengths are hidden even though both
        /// tap flags default to true. Names not listed fall back to the base rules.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch(propertyName)
            {
                case "EmissionPipesInternalDiameter":
                    return UsedForKitchen;
                case "EmissionPipesLengthKitchen":
                    return UsedForKitchen && EmissionEfficiencyMethodResidential == DhwEmissionEfficiencyMethodResidential.Extended;
                case "EmissionPipesLengthBathroom":
                    return UsedForBathroom && EmissionEfficiencyMethodResidential == DhwEmissionEfficiencyMethodResidential.Extended;
                case "ShowerHeatRecovery":
                    return HasShowerHeatRecovery;
                default:
                    return base.IsRelevant(propertyName);
            }
        }
        #endregion

        #region ILibraryItemUser implementation

        /// <summary>
        /// Accepts any library item but only handles DistributionDhw: null throws
        /// ArgumentNullException, and any other item type throws ArgumentException naming the
        /// item's ProxyAwareType.
        /// </summary>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : Components.PluginFramework.DataContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            var distributionNet = resource as DistributionDhw;
            if (distributionNet != null)
                return IsUsed(distributionNet);

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Answers by comparing the given distribution with the linked Distribution using ==; a
        /// null argument throws instead of returning false.
        /// </summary>
        protected virtual bool IsUsed(DistributionDhw distributionNet)
        {
            if (distributionNet == null)
            {
                throw new ArgumentNullException("distributionNet");
            }
            return Distribution == distributionNet;
        }
        #endregion
    }
}
