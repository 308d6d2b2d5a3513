/*
 * Models a construction as an ordered list of layers and derives whole-construction facts from
 * those layers. The facts are thermal mass, thermal activity, validity and whether it is stony.
 * Layers can be assigned directly or generated from a heat resistance, thickness, thermal mass and
 * specific heat through LayeredConstructionEx. The first layer is treated as the outside face and
 * the last as the inside face. The covering type of each face combines IsStony for the whole
 * construction with the conductivity of that face layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// Object voor de gelaagde constructie.
    /// </summary>
    [Serializable]
    public class LayeredConstruction : DomainObject
    {
        #region Properties

        private readonly DomainProperty<IAssociationCollection<ConstructionLayer>> _layers;
        private readonly DomainProperty<OpaqueConstructionData> _opaqueConstructionData;

        /// <summary>
        /// Chains to the data constructor with null, so OpaqueConstructionData starts unset.
        /// </summary>
        public LayeredConstruction()
            : this(null) { }

        /// <summary>
        /// Only the opaque data gets an initial value here; Layers gets none.
        /// </summary>
        public LayeredConstruction(OpaqueConstructionData opaqueConstructionData)
        {
            _opaqueConstructionData = new DomainProperty<OpaqueConstructionData>(nameof(OpaqueConstructionData),
                                                                                 false,
                                                                                 opaqueConstructionData);
            _layers = new DomainProperty<IAssociationCollection<ConstructionLayer>>(nameof(Layers), true);
        }

        /// <summary>
        /// Passes 840 as the specific heat to the full constructor.
        /// </summary>
        public LayeredConstruction(bool oneLayer, HeatResistance rcValue, LengthInMeter thicknessInMeter, ThermalMass thermalMass)
            : this(oneLayer, rcValue, thicknessInMeter, thermalMass, (SpecificHeat)840d) { }

        public LayeredConstruction(bool oneLayer, HeatResistance rcValue, LengthInMeter thicknessInMeter, ThermalMass thermalMass, SpecificHeat specificHeat)
        {
            _opaqueConstructionData = new DomainProperty<OpaqueConstructionData>(nameof(OpaqueConstructionData), false);

            // The last argument is 1 when oneLayer is true and 3 otherwise; the double casts
            // unwrap the quantity types for LayeredConstructionEx.
            var layeredConstruction = new LayeredConstructionEx((double)rcValue, false, (double)thicknessInMeter, (double)thermalMass, (double)specificHeat, oneLayer ? 1 : 3);

            // The lambda captures this counter, so sort orders run 1, 2, 3 in the order the
            // generated layers are enumerated.
            var layerSortOrder = 1;

            // ToList enumerates once, so each layer gets its sort order exactly once rather than
            // again on every later enumeration.
            var layers = layeredConstruction.Layers.Select(layer =>
            {
                return new ConstructionLayer(layerSortOrder++,
                                             (LengthInMilliMeter)(layer.Thickness * 1000),
                                             new Material(layer.Name,
                                                          new MaterialData(ConstructionMaterialType.Material,
                                                                           (HeatConductivity)layer.Lambda,
                                                                           (SpecificHeat)layer.SpecificHeat,
                                                                           (SpecificMass)layer.Rho)));
            }).ToList();

            _layers = new DomainProperty<IAssociationCollection<ConstructionLayer>>(nameof(Layers),
                                                                                    true,
                                                                                    new AssociationCollection<ConstructionLayer>(layers));
        }

        public virtual IAssociationCollection<ConstructionLayer> Layers
        {
            get => _layers.Value;
            set => _layers.Value = value;
        }

        /// <summary>
        /// Marked with Persistence(false), unlike Layers.
        /// </summary>
        [Persistence(false)]
        public virtual OpaqueConstructionData OpaqueConstructionData
        {
            get => _opaqueConstructionData.Value;
            set => _opaqueConstructionData.Value = value;
        }

        /// <summary>
        /// False for a construction with no layers.
        /// </summary>
        public virtual bool IsThermalActive => Layers.Any(layer => layer.IsThermalActive);

        /// <summary>
        /// Looks at the actual material of each layer and stops at the first that has one of the
        /// five listed symbols; with no layers, or none matching, the result is false.
        /// </summary>
        public virtual bool IsStony
        {
            get
            {
                var isStony = false;

                foreach (var layer in Layers)
                {
                    var materialSymbol = layer.GetActualMaterial().MaterialSymbol;
                    switch (materialSymbol)
                    {
                        case MaterialSymbol.Concrete:
                        case MaterialSymbol.LightBrick:
                        case MaterialSymbol.Plaster:
                        case MaterialSymbol.Brickwork:
                        case MaterialSymbol.WindowSillBrick:
                            isStony = true; break;
                    }

                    if (isStony)
                        break;
                }

                return isStony;
            }
        }

        /// <summary>
        /// Adds the thermal mass of every layer, so an empty construction gives zero.
        /// </summary>
        public virtual ThermalMass ThermalMass => (ThermalMass)Layers.Sum(x => (double)x.ThermalMass);

        /// <summary>
        /// All returns true on an empty sequence, so a construction without layers still counts as
        /// valid.
        /// </summary>
        public virtual bool IsValidConstruction => Layers.All(layer => layer.IsValidLayer);

        #endregion

        /// <summary>
        /// OrderBy is deferred, so the comparer for constructionName runs each time the result is
        /// enumerated and sees the current Layers.
        /// </summary>
        public virtual IEnumerable<ConstructionLayer> GetSortedLayers(string constructionName)
        {
            return Layers.OrderBy(layer => layer, new ConstructionLayerComparer(constructionName));
        }

        /// <summary>
        /// Uses the same comparer in descending order, giving the exact reverse of GetSortedLayers
        /// for the same name.
        /// </summary>
        public virtual IEnumerable<ConstructionLayer> GetReversedLayers(string constructionName)
        {
            return Layers.OrderByDescending(layer => layer, new ConstructionLayerComparer(constructionName));
        }

        /// <summary>
        /// The last layer in Layers is taken as the inside face; an empty list throws
        /// DiagnosticException instead of failing in Last.
        /// </summary>
        public virtual CoveringType GetCoveringTypeInside()
        {
            if (!Layers.Any())
                throw new DiagnosticException(ErrorKey.ConstructionHasNoLayers, ThisOrProxy);

            var lastLayer = Layers.Last();

            return GetCoveringType(lastLayer);
        }

        /// <summary>
        /// The first layer in Layers is taken as the outside face, with the same guard against an
        /// empty list.
        /// </summary>
        public virtual CoveringType GetCoveringTypeOutside()
        {
            if (!Layers.Any())
                throw new DiagnosticException(ErrorKey.ConstructionHasNoLayers, ThisOrProxy);

            var firstLayer = Layers.First();

            return GetCoveringType(firstLayer);
        }

        /// <summary>
        /// Only the face layer's own conductivity depends on the argument; IsStony is computed over
        /// the whole construction.
        /// </summary>
        private CoveringType GetCoveringType(ConstructionLayer layer)
        {
            var materialData = layer.GetActualMaterial();

            // Cavity layers report no conductivity and so never count as a hard finish;
            // HasHeatConductivity throws for a material type it does not handle.
            var isHardFinishLayer = materialData.HasHeatConductivity && (double)materialData.HeatConductivity <= 0.07;

            // For example, in a stony construction a face layer with conductivity 0.04 gives
            // StonyWithInsulationCovering, and one with 0.5 gives Stony. A construction that is
            // not stony always gives NotStony, whatever the face layer is.
            return IsStony ? (isHardFinishLayer ? CoveringType.StonyWithInsulationCovering : CoveringType.Stony) : CoveringType.NotStony;
        }
    }
}
