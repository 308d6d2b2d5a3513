/*
 * Models one layer of a building construction: its thickness, sort order, plenum and
 * thermal-activity flags and a material, plus plugin aspects and results attached to it. The
 * thermal figures (resistance, conductivity, thermal mass and the material-only values) are
 * computed on demand from Thickness and the material data returned by GetActualMaterial. Most of
 * them branch on whether that data has a heat conductivity. Every one of these getters throws
 * until Material is set. The plugin collections are filled by AddNewAspect and AddNewResult and
 * read back together by GetAppliedDataList. They are left out of the hash code and cleared on deep
 * copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class ConstructionLayer : DomainObject, IDataContainer, IUniqueObject, IDomainSortable
    {
        #region Private fields

        private readonly DomainProperty<Guid> _objectId;
        private readonly DomainProperty<double> _sortNumber;
        private readonly DomainProperty<LengthInMilliMeter> _thickness;
        private readonly DomainProperty<bool> _isPartOfPlenum = new DomainProperty<bool>("IsPartOfPlenum", false, DefaultIsPartOfPlenum);
        private readonly DomainProperty<Material> _material;
        private readonly DomainProperty<bool> _isThermalActive = new DomainProperty<bool>("IsThermalActive", false, DefaultIsThermalActive);
        private readonly DomainProperty<IAssociationCollection<ConstructionLayerAspect>> _moduleAspects = new DomainProperty<IAssociationCollection<ConstructionLayerAspect>>("ModuleAspects", true);
        private readonly DomainProperty<IAssociationCollection<ConstructionLayerResult>> _moduleResults = new DomainProperty<IAssociationCollection<ConstructionLayerResult>>("ModuleResults", true);


        #endregion

        /// <summary>
        /// 100 mm, which ThicknessInMeter turns into 0.1 m; the parameterless constructor uses it.
        /// </summary>
        public static readonly LengthInMilliMeter DefaultThickness = (LengthInMilliMeter)100.0;
        public static readonly bool DefaultIsPartOfPlenum = false;
        public static readonly bool DefaultIsThermalActive = false;

        #region Constructor(s)

        /// <summary>
        /// Gives a layer at sort position 0 with the default thickness and no material. Such a
        /// layer has IsValidLayer false, and its thermal getters throw until Material is assigned.
        /// </summary>
        public ConstructionLayer()
            : this(0.0, DefaultThickness, null)
        {
        }

        /// <summary>
        /// Each call draws a new ObjectId from Guid.NewGuid, so two layers built with the same
        /// arguments still differ in identity. The plenum and thermal-activity flags are not
        /// parameters and start from their defaults.
        /// </summary>
        public ConstructionLayer(double sortNumber, LengthInMilliMeter thickness, Material material)
        {
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
            _sortNumber = new DomainProperty<double>("SortNumber", false, sortNumber);
            _thickness = new DomainProperty<LengthInMilliMeter>("Thickness", false, thickness);
            _material = new DomainProperty<Material>("Material", false, material);
        }

        #endregion

        /// <summary>
        /// Starts from the base copy and, for a deep copy, empties the plugin collections on the
        /// copy. Results are always cleared, aspects only when a target container is given. A
        /// shallow copy keeps whatever the base copy put in both, and the null-conditional calls
        /// skip a collection that is unset.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            ConstructionLayer copy = (ConstructionLayer)base.DoDomainCopy(container, deepCopy);
            if (deepCopy)
            {
                if (container != null)
                {
                    copy.ModuleAspects?.Clear();
                }
                copy.ModuleResults?.Clear();
            }
            return copy;
        }


        /// <summary>
        /// The hash covers the base set of properties minus the two plugin collections, so adding
        /// aspects or results leaves it unchanged.
        /// </summary>
        protected override IDomainProperty[] DomainPropertiesForHashCode
        {
            get
            {
                return base.DomainPropertiesForHashCode.Where(x => !IsPluginDomainProperty(x)).ToArray();
            }
        }

        /// <summary>
        /// Matches by the name strings passed to the collection fields' DomainProperty
        /// constructors. Renaming either string there without changing it here would bring that
        /// collection back into the hash.
        /// </summary>
        private static bool IsPluginDomainProperty(IDomainProperty domainProperty)
        {
            return domainProperty.PropertyName == "ModuleAspects" || domainProperty.PropertyName == "ModuleResults";
        }

        #region Properties

        public virtual Guid ObjectId
        {
            get { return _objectId.Value; }
            set { _objectId.Value = value; }
        }

        [Persistence(false)]
        public virtual string TagNumber
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Null when no material is set, rather than throwing like the thermal getters.
        /// </summary>
        public virtual string Name => _material.Value?.Name;
        #endregion

        #region IDataContainer Members

        public virtual ContainerLevel ContainerLevel => ContainerLevel.ConstructionLayer;

        /// <summary>
        /// Aspects come first, then results. Both are copied into new lists, so the returned array
        /// is a snapshot that later additions don't change.
        /// </summary>
        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            IList<AppliedAspectBase> moduleAspects = GetModuleAspects();
            IEnumerable<IAppliedData> moduleResults = GetModuleResults();

            return moduleAspects.Concat(moduleResults).ToArray();
        }

        private IList<AppliedAspectBase> GetModuleAspects()
        {
            var moduleAspects = ModuleAspects.Cast<AppliedAspectBase>();
            return moduleAspects.ToList();
        }

        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            return null; // No default aspect templates yet.
        }

        /// <summary>
        /// Wraps the template in a new ConstructionLayerAspect, appends it to ModuleAspects and
        /// returns it. A null template throws before anything is added.
        /// </summary>
        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException(nameof(aspectTemplate));
            }
            ConstructionLayerAspect constructionLayerAspect = new ConstructionLayerAspect(aspectTemplate);
            ModuleAspects.Add(constructionLayerAspect);
            return constructionLayerAspect;
        }

        /// <summary>
        /// Works like the template overload, but builds the aspect from custom data.
        /// </summary>
        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            if (customAspectData == null)
            {
                throw new ArgumentNullException(nameof(customAspectData));
            }
            ConstructionLayerAspect constructionLayerAspect = new ConstructionLayerAspect(customAspectData);
            ModuleAspects.Add(constructionLayerAspect);
            return constructionLayerAspect;
        }

        /// <summary>
        /// True if any attached aspect reports that it uses the template; false when there are no
        /// aspects.
        /// </summary>
        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException(nameof(aspectTemplate));
            }
            return ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }


        private IList<ResultBase> GetModuleResults()
        {
            var moduleResults = ModuleResults.Cast<ResultBase>();
            return moduleResults.ToList();
        }

        /// <summary>
        /// Creates a result for the definition id, appends it to ModuleResults and returns the new
        /// result.
        /// </summary>
        public virtual ResultBase AddNewResult(Guid definitionId)
        {
            ConstructionLayerResult constructionLayerResult = new ConstructionLayerResult(definitionId);
            ModuleResults.Add(constructionLayerResult);
            return constructionLayerResult;
        }

        public virtual void AddNewSettings(SettingsData settingsData)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IModuleDataContainer
        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer { get; set; }
        #endregion

        public virtual double SortNumber
        {
            get { return _sortNumber.Value; }
            set { _sortNumber.Value = value; }
        }

        #region Construction data

        [CalculationModuleUsage(CalculationModuleType.ThermalBuildingSimulation)]
        public virtual LengthInMilliMeter Thickness
        {
            get { return _thickness.Value; }
            set { _thickness.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.ThermalBuildingSimulation)]
        public virtual bool IsPartOfPlenum
        {
            get { return _isPartOfPlenum.Value; }
            set { _isPartOfPlenum.Value = value; }
        }

        public virtual Material Material
        {
            get { return _material.Value; }
            set { _material.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyCalculation)]
        public virtual bool IsThermalActive
        {
            get { return _isThermalActive.Value; }
            set { _isThermalActive.Value = value; }
        }

        public virtual IAssociationCollection<ConstructionLayerAspect> ModuleAspects
        {
            get { return _moduleAspects.Value; }
            protected set { _moduleAspects.Value = value; }
        }

        public virtual IAssociationCollection<ConstructionLayerResult> ModuleResults
        {
            get { return _moduleResults.Value; }
            protected set { _moduleResults.Value = value; }
        }


        /// <summary>
        /// Thickness is held in millimetres, and dividing by 1000 gives metres, e.g. 100 mm gives
        /// 0.1 m.
        /// </summary>
        public virtual LengthInMeter ThicknessInMeter => (LengthInMeter)((double)Thickness/1000.0);

        /// <summary>
        /// With a conductivity, the resistance is thickness over conductivity, e.g. 0.1 m at 0.2
        /// gives 0.5. Without one, the material's own resistance is returned as is, whatever the
        /// thickness.
        /// </summary>
        public virtual HeatResistance HeatResistance
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return actualMaterial.HasHeatConductivity
                           ? (HeatResistance)((double)ThicknessInMeter / (double)actualMaterial.HeatConductivity)
                           : actualMaterial.HeatResistance;
            }
        }

        /// <summary>
        /// Mirror of HeatResistance: a material conductivity is returned as is. Otherwise an
        /// equivalent one is derived as thickness over resistance, e.g. 0.1 m over 0.5 gives 0.2.
        /// </summary>
        public virtual HeatConductivity HeatConductivity
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();

                return actualMaterial.HasHeatConductivity
                           ? actualMaterial.HeatConductivity
                           : (HeatConductivity)((double)ThicknessInMeter / (double)actualMaterial.HeatResistance);
            }
        }

        /// <summary>
        /// For a given material exactly one of this and HeatResistanceMaterial is non-null, chosen
        /// by HasHeatConductivity. Unlike HeatConductivity, nothing is derived from the thickness.
        /// </summary>
        public virtual HeatConductivity? HeatConductivityMaterial
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return actualMaterial.HasHeatConductivity
                           ? actualMaterial.HeatConductivity
                           : (HeatConductivity?) null;
            }
        }

        public virtual HeatResistance? HeatResistanceMaterial
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return actualMaterial.HasHeatConductivity
                           ? (HeatResistance?) null
                           : actualMaterial.HeatResistance;
            }
        }

        /// <summary>
        /// Density and, below, specific heat are exposed only for materials with a conductivity;
        /// for the others they are null.
        /// </summary>
        public virtual SpecificMass? SpecificMass
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return actualMaterial.HasHeatConductivity
                           ? actualMaterial.SpecificMass
                           : (SpecificMass?) null;
            }
        }

        public virtual SpecificHeat? SpecificHeat
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return actualMaterial.HasHeatConductivity
                           ? actualMaterial.SpecificHeat
                           : (SpecificHeat?) null;
            }
        }

        /// <summary>
        /// Thickness times specific mass, e.g. 0.1 m × 2000 gives 200. It reads SpecificMass from
        /// the data even when HasHeatConductivity is false, unlike the nullable SpecificMass
        /// property.
        /// </summary>
        public virtual ThermalMass ThermalMass
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return (ThermalMass)((double)ThicknessInMeter * (double)actualMaterial.SpecificMass);
            }
        }

        /// <summary>
        /// A layer counts as an air gap exactly when its material has no conductivity, which is the
        /// same branch the thermal getters take.
        /// </summary>
        public virtual bool IsAirGap
        {
            get
            {
                MaterialData actualMaterial = GetActualMaterial();
                return !actualMaterial.HasHeatConductivity;
            }
        }

        /// <summary>
        /// Accepts zero thickness. It reads Material directly and so never throws, which lets
        /// callers test a layer before using the thermal getters.
        /// </summary>
        public virtual bool IsValidLayer
        {
            get
            {
                return (double)Thickness >= 0 && Material != null;
            }
        }

        /// <summary>
        /// Every thermal getter passes through here. A missing material raises a
        /// DiagnosticException with MaterialIsNotSet and this object (or its proxy) as context;
        /// otherwise the material's Data is returned.
        /// </summary>
        public virtual MaterialData GetActualMaterial()
        {
            if (Material == null)
            {
                throw new Elements.Diagnostics.DiagnosticException(Elements.Diagnostics.ErrorKey.MaterialIsNotSet, ThisOrProxy);
            }
            return Material.Data;
        }
        #endregion
    }
}
