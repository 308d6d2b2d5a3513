using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// ConstructionData
    /// </summary>
    [Serializable]
    public class ConstructionData : DataContainerBase, ILibraryItemUser
    {
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.ConstructionCost> _cost = new DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.ConstructionCost>("Cost", true);

        public virtual Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.ConstructionCost Cost
        {
            get { return _cost.Value; }
            set { _cost.Value = value; }
        }

        /// <summary>
        /// The default type
        /// </summary>
        public static readonly ConstructionType DefaultType = ConstructionType.Wall;

        /// <summary>
        /// Transparent constructions report this zero thickness as their plenum thickness.
        /// </summary>
        public static readonly LengthInMilliMeter NoPlenumThickness =
            (LengthInMilliMeter)0d;

        public const LoadBearingType DefaultLoadBearingType = LoadBearingType.LoadBearing;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstructionData"/> class.
        /// </summary>
        public ConstructionData()
        {
            // Both halves are created up front and linked back to this instance, so an opaque and
            // a transparent part always coexist. Type decides which one is read.
            _opaqueConstructionData = new DomainProperty<OpaqueConstructionData>("OpaqueConstructionData",
                                                                                   true, new OpaqueConstructionData(this));
            _transparentConstructionData = new DomainProperty<TransparentConstructionData>("TransparentConstructionData",
                                                                                             true, new TransparentConstructionData(this));
        }

        private readonly DomainProperty<OpaqueConstructionData> _opaqueConstructionData;

        /// <summary>
        /// Gets or sets the opaque construction data.
        /// </summary>
        /// <value>The opaque construction data.</value>
        public virtual OpaqueConstructionData OpaqueConstructionData
        {
            get { return _opaqueConstructionData.Value; }
            set
            {
                // Reassignment keeps the back-reference one-to-one: the old part is detached
                // before the new one is stored, and a value that is already linked is left alone.
                OpaqueConstructionData oldValue = _opaqueConstructionData.Value;
                if (oldValue == value)
                    return;

                if (oldValue != null)
                {
                    oldValue.ConstructionData = null;
                }

                _opaqueConstructionData.Value = value;

                // ThisOrProxy is assigned rather than this, so the child points at the proxy when
                // one wraps this object. The inequality check stops the child's setter from
                // calling back here without end.
                if (value != null && value.ConstructionData != this)
                    value.ConstructionData = (ConstructionData) ThisOrProxy;
            }
        }

        private readonly DomainProperty<TransparentConstructionData> _transparentConstructionData;

        /// <summary>
        /// Gets or sets the transparent construction data.
        /// </summary>
        /// <value>The transparent construction data.</value>
        public virtual TransparentConstructionData TransparentConstructionData
        {
            get { return _transparentConstructionData.Value; }
            set
            {
                // This follows the same detach, store and relink order as the opaque setter, with
                // the same guard against recursion.
                TransparentConstructionData oldValue = _transparentConstructionData.Value;
                if (oldValue == value)
                    return;

                if (oldValue != null)
                {
                    oldValue.ConstructionData = null;
                }

                _transparentConstructionData.Value = value;

                if (value != null && value.ConstructionData != this)
                    value.ConstructionData = (ConstructionData) ThisOrProxy;
            }
        }

        /// <summary>
        /// Gets or sets the list of module aspects.
        /// </summary>
        /// <value>The module aspects.</value>
        public virtual IAssociationCollection<ConstructionAspect> ModuleAspects
        {
            get { return _moduleAspects.Value; }
            protected set { _moduleAspects.Value = value; }
        }

        private readonly DomainProperty<IAssociationCollection<ConstructionAspect>> _moduleAspects =
            new DomainProperty<IAssociationCollection<ConstructionAspect>>("ModuleAspects", true);

        /// <summary>
        /// Gets or sets the list of module results.
        /// </summary>
        /// <value>The module results.</value>
        public virtual IAssociationCollection<ConstructionResult> ModuleResults
        {
            get { return _moduleResults.Value; }
            protected set { _moduleResults.Value = value; }
        }

        private readonly DomainProperty<IAssociationCollection<ConstructionResult>> _moduleResults =
            new DomainProperty<IAssociationCollection<ConstructionResult>>("ModuleResults", true);

        private readonly DomainProperty<ConstructionType> _type = new DomainProperty<ConstructionType>("Type", false,
                                                                                                       DefaultType);

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public virtual ConstructionType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        private readonly DomainProperty<LoadBearingType> _loadBearing = new DomainProperty<LoadBearingType>("LoadBearing",
                                                                                                        false,
                                                                                                        LoadBearingType.
                                                                                                            LoadBearing);

        /// <summary>
        /// Gets or sets the load bearing type for this material.
        /// </summary>
        public virtual LoadBearingType LoadBearing
        {
            get { return _loadBearing.Value; }
            set { _loadBearing.Value = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is thermal active.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is thermal active; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsThermalActive
        {
            // Thermal activity applies only to opaque constructions. The opaque part is consulted
            // only when the type is not Window.
            get { return !IsTransparent && OpaqueConstructionData.IsThermalActive; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is layered thermal active.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [this instance is layered thermal active]; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsLayeredThermalActive
        {
            get { return !IsTransparent && OpaqueConstructionData.IsLayered && OpaqueConstructionData.IsThermalActive; }
        }
        
        /// <summary>
        /// Gets the inside finish for non transparent constructions.
        /// </summary>
        /// <value>The finish inside for standard constructions; otherwise, <c>null</c>.</value>
        public virtual Finish FinishInside
        {
            get { return IsTransparent ? null : OpaqueConstructionData.FinishInside; }
        }

        /// <summary>
        /// Gets the outside finish for non transparent constructions.
        /// </summary>
        /// <value>The finish outside for standard constructions; otherwise, <c>null</c>.</value>
        public virtual Finish FinishOutside
        {
            get { return IsTransparent ? null : OpaqueConstructionData.FinishOutside; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a transparent construction.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is a transparent construction; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsTransparent
        {
            // Window is the only type treated as transparent. Every opaque or transparent branch
            // in this class depends on this test.
            get { return Type == ConstructionType.Window; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a door or panel.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is a door or panel; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsDoorOrPanel
        {
            get { return Type == ConstructionType.Door || Type == ConstructionType.Panel; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a valid construction.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is a valid construction; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsValidConstruction
        {
            get
            {
                // Validity is delegated to whichever part matches the current Type. The other part
                // is ignored even if it is populated.
                if (!IsTransparent)
                    return OpaqueConstructionData.IsValidConstruction;
                
                return TransparentConstructionData.IsValidConstruction;
            }
        }

        /// <summary>
        /// Gets the container level of this ConstructionData instance.
        /// </summary>
        /// <value>
        /// The container level of this ConstructionData instance.
        /// </value>
        public override ContainerLevel ContainerLevel
        {
            get { return ContainerLevel.Construction; }
        }

        /// <summary>
        /// Determines whether this <see cref="ConstructionData"/> instance is used by the specified library item.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        ///     <c>true</c> if this <see cref="ConstructionData"/> instance is used by the specified resource; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            if (resource == null)
                throw new ArgumentNullException("resource");

            Material material = resource as Material;
            if (material != null)
                return IsUsed(material);

            // Material is the only library item type accepted. Any other type raises
            // ArgumentException instead of returning false.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="object"/>.
        /// </returns>
        public override String ToString()
        {
            return String.Format("[Id={0} Type={1}]", ID, Type);
        }

        /// <summary>
        /// Gets the total thickness of this instance.
        /// </summary>
        public virtual LengthInMilliMeter GetThickness()
        {
            // For transparent constructions the thickness is read from a stored value. For opaque
            // ones it is computed from the opaque part.
            return IsTransparent ? TransparentConstructionData.Thickness : OpaqueConstructionData.GetThickness();
        }

        /// <summary>
        /// Gets the plenum thickness of this instance.
        /// </summary>
        /// <returns></returns>
        public virtual LengthInMilliMeter GetPlenumThickness()
        {
            return IsTransparent ? NoPlenumThickness : OpaqueConstructionData.GetPlenumThickness();
        }

        /// <summary>
        /// Determines whether this <see cref="ConstructionData" /> instance is using the specified material.
        /// </summary>
        /// <param name="material">The material.</param>
        /// <returns>
        ///     <c>true</c> if using the specified material; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Material material)
        {
            if (material == null)
                throw new ArgumentNullException("material");

            // Only the opaque layered construction is searched, whatever the Type, so a material
            // used by a window's transparent part is not reported as used.
            return OpaqueConstructionData.LayeredConstruction.Layers.Any(layer => layer.Material == material);
        }

        /// <summary>
        /// Determines whether the specified property is relevant.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// 	<c>true</c> if the specified property is relevant; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Opaque and transparent data are mutually exclusive in relevance, both keyed on
            // Window. LoadBearing is never relevant here, even though it stores a value.
            switch (propertyName)
            {
                case "IsTransparent":
                    return Type == ConstructionType.Window;

                case "OpaqueConstructionData":
                    return Type != ConstructionType.Window;

                case "TransparentConstructionData":
                    return Type == ConstructionType.Window;

                case "LoadBearing":
                    return false;

            }

            return base.IsRelevant(propertyName);
        }

		/// <summary>
		/// Gets the inside covering type for this construction.
		/// </summary>
		/// <returns></returns>
		public virtual CoveringType GetCoveringTypeInside()
		{
			// Covering types exist only for opaque constructions. For a standard construction the
			// value is stored; for a layered one it is derived from the layers.
			if (IsTransparent)
				throw new DiagnosticException(ErrorKey.ConstructionDataTransparentNotSupported, ThisOrProxy);

		    if (!OpaqueConstructionData.IsLayered)
		        return OpaqueConstructionData.StandardConstruction.CoveringTypeInside;
			
            return OpaqueConstructionData.LayeredConstruction.GetCoveringTypeInside();
		}

		/// <summary>
		/// Gets the outside covering type for this construction.
		/// </summary>
		/// <returns></returns>
		public virtual CoveringType GetCoveringTypeOutside()
		{
			// This checks Type directly instead of IsTransparent. Both tests currently mean the
			// same thing.
			if (Type == ConstructionType.Window)
				throw new DiagnosticException(ErrorKey.ConstructionDataTransparentNotSupported, ThisOrProxy);

            if (!OpaqueConstructionData.IsLayered)
                return OpaqueConstructionData.StandardConstruction.CoveringTypeOutside;
			
            return OpaqueConstructionData.LayeredConstruction.GetCoveringTypeOutside();
		}

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <param name="container"><c>IDomainObjectContainer</c> the copy will belong to; null if the copy does not belong to a <c>IDomainObjectContainer</c>.</param>
        /// <param name="deepCopy">if set to <c>true</c> a deep copy is created; otherwise a shallow copy is crated.</param>
        /// <returns>
        /// Copy of this object.
        /// </returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, Boolean deepCopy)
        {
            ConstructionData copy = (ConstructionData)base.DoDomainCopy(container, deepCopy);

            // After a deep copy, the copied parts still point back at the original. They are
            // relinked to the copy here.
            if (deepCopy)
            {
                if (copy.OpaqueConstructionData != null)
                    copy.OpaqueConstructionData.ConstructionData = copy;

                if (copy.TransparentConstructionData != null)
                    copy.TransparentConstructionData.ConstructionData = copy;

                // Aspects are cleared only when the copy goes into a container. Results are
                // cleared on every deep copy.
                if (!ReferenceEquals(container, null))
                    copy.ModuleAspects?.Clear();
                copy.ModuleResults?.Clear();
            }

            return copy;
        }

        /// <inheritdoc />
        protected override IDomainProperty[] DomainPropertiesForHashCode => base.DomainPropertiesForHashCode
            .Where(x => !IsPluginDomainProperty(x)).ToArray();

        private static bool IsPluginDomainProperty(IDomainProperty domainProperty)
        {
            return domainProperty.PropertyName == "ModuleAspects"
                || domainProperty.PropertyName == "ModuleResults";
        }

        #region Plugin Framework

        /// <summary>
        /// Gets the AppliedData list.
        /// </summary>
        /// <returns>The AppliedData list</returns>
        public override IList<IAppliedData> GetAppliedDataList()
        {
            var aspectList = GetModuleAspects();
            IEnumerable<IAppliedData> resultList = GetModuleResults();

            // Aspects come first and results follow. The returned array is a snapshot, so changes
            // to it do not affect the collections.
            return aspectList.Concat(resultList).ToArray();
        }

        private IList<AppliedAspectBase> GetModuleAspects()
        {
            return ModuleAspects.Cast<AppliedAspectBase>().ToList();
        }

        /// <summary>
        /// Gets the default AspectTemplate.
        /// </summary>
        /// <param name="aspectDefinitionId">The aspect's definition Id.</param>
        /// <returns>The default AspectTemplate</returns>
        public override AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            // Constructions have no default aspect template, so callers always receive null.
            return null;
        }

        /// <summary>
        /// Adds a new aspect.
        /// </summary>
        /// <param name="aspectTemplate">The aspect template.</param>
        /// <returns>The newly created <see cref="ConstructionAspect"/>.</returns>
        public override AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
                throw new ArgumentNullException("aspectTemplate");

            var aspect = new ConstructionAspect(aspectTemplate);
            // Each call adds a new aspect, even when the same template is passed more than once.
            ModuleAspects.Add(aspect);

            return aspect;
        }

        /// <summary>
        /// Creates a new <see cref="ConstructionAspect"/> based on the module aspect.
        /// </summary>
        /// <param name="customAspectData">The module aspect.</param>
        /// <returns>
        /// The newly created <see cref="ConstructionAspect"/>.
        /// </returns>
        public override AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            if (customAspectData == null)
                throw new ArgumentNullException("customAspectData");

            var aspect = new ConstructionAspect(customAspectData);
            ModuleAspects.Add(aspect);

            return aspect;
        }

        /// <summary>
        /// Determines whether the specified <see cref="AspectTemplate"/> is used.
        /// </summary>
        /// <param name="aspectTemplate">The aspect template.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="AspectTemplate"/> is used; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
                throw new ArgumentNullException("aspectTemplate");

            return ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }

        private IList<ResultBase> GetModuleResults()
        {
            return ModuleResults.Cast<ResultBase>().ToList();
        }

        /// <summary>
        /// Adds a new result.
        /// </summary>
        /// <param name="definitionId">The definition id.</param>
        /// <returns>The newly instantiated result.</returns>
        public override ResultBase AddNewResult(Guid definitionId)
        {
            var result = new ConstructionResult(definitionId);
            ModuleResults.Add(result);

            return result;
        }

        #endregion
    }
}
