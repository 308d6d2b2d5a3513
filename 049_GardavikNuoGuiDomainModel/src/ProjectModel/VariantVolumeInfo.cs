/*
 * Keeps one volume per volume type for a variant, plus a static helper that measures a room's
 * height. Each volume is a TypedVolumeData entry in the TypedVolumes association collection.
 * GetVolume and SetVolume both go through GetTypedVolumeData, which creates a zero entry the first
 * time a type is asked for, so reads and writes for a type share one entry. GetMaxHeight uses no
 * instance state: it takes the lowest floor and highest ceiling among the room's main building
 * parts and adjusts them by part thicknesses according to the requested length type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    [Serializable]
    public class VariantVolumeInfo : DomainObject
    {
        #region Singular properties
        /// <summary>
        /// Assigned in each constructor, either empty or with the given variant.
        /// </summary>
        private readonly DomainProperty<Variant> _variant;
        private readonly DomainProperty<IAssociationCollection<TypedVolumeData>> _volumes= new DomainProperty<IAssociationCollection<TypedVolumeData>>("TypedVolumes", true);
            
            
        public VariantVolumeInfo()
        {
            _variant = new DomainProperty<Variant>("Variant", false);
        }
        public VariantVolumeInfo(Variant variant)
        {
            _variant = new DomainProperty<Variant>("Variant", false, variant);
        }

        public virtual Variant Variant
        {
            get { return _variant.Value; }
            set { _variant.Value = value; }
        }

        #endregion

        public virtual IAssociationCollection<TypedVolumeData> TypedVolumes
        {
            get { return _volumes.Value; }
            set { _volumes.Value = value; }
        }

        #region Volume calculation

        /// <summary>
        /// Reading a type that has no entry yet adds one with volume 0 and returns 0, so even a
        /// read can grow TypedVolumes.
        /// </summary>
        public virtual VolumeInMeter3 GetVolume(VolumeType volumeType)
        {
            return GetTypedVolumeData(volumeType).Volume;
        }

        public virtual void SetVolume(VolumeType volumeType, VolumeInMeter3 value)
        {
            GetTypedVolumeData(volumeType).Volume = value;
        }

        /// <summary>
        /// Looks up or lazily creates the single entry for a type. Adding only when none is found
        /// keeps at most one entry per type, which SingleOrDefault needs: it throws if two entries
        /// share a type.
        /// </summary>
        private TypedVolumeData GetTypedVolumeData(VolumeType volumeType)
        {
            var typedVolumeData = TypedVolumes.SingleOrDefault(v=>v.Type==volumeType);
            if (typedVolumeData == null)
            {
                typedVolumeData = new TypedVolumeData
                                      {
                                          Type = volumeType,
                                          Volume = 0
                                      };
                   TypedVolumes.Add(typedVolumeData);
            }
            return typedVolumeData;
        }
        #endregion Volume calculation


        #region Height calculation

        /// <summary>
        /// Static, so it works on any room regardless of instance state. Floor and ceiling parts
        /// are found with IsFloor and IsCeiling relative to the room.
        /// </summary>
        public static LengthInMeter GetMaxHeight(Room room, LengthType lengthType, Variant variant)
        {
            IEnumerable<BuildingPart> floors = (from part in room.GetMainBuildingParts() where part.IsFloor(room) select part).ToArray();
            // If no part counts as a floor, every main building part is used instead; the same
            // fallback applies to ceilings below.
            if (floors.FirstOrDefault() == null)
            {
                floors = room.GetMainBuildingParts();
            }
            IEnumerable<BuildingPart> ceilings = (from part in room.GetMainBuildingParts() where part.IsCeiling(room) select part).ToArray();
            if (ceilings.FirstOrDefault() == null)
            {
                ceilings = room.GetMainBuildingParts();
            }
            switch (lengthType)
            {
                // Measures from the lowest floor point to the highest ceiling point, e.g. floor at
                // 0.0 and ceiling top at 3.0 gives 3.0.
                case LengthType.CentreToCentreDimensions:
                    var minFloorZ = floors.Min(part => part.GetHeightAboveGroundLevel(PositionIndication.Minimum));
                    var maxCeilingZ = ceilings.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum));
                    return maxCeilingZ - minFloorZ;
                // Removes the ceiling's thickness minus its plenum, scaled by 1/1000. Example:
                // ceiling top 3.0, thickness 300, plenum 100 on a flat part gives 3.0 - 0.2 = 2.8.
                // A sloping roof counts half its thickness: 3.0 - (150 - 100)/1000 = 2.95.
                case LengthType.InternalDimensionsIncludingPlenum:
                    var minFloorZ2 = floors.Min(part => part.GetHeightAboveGroundLevel(PositionIndication.Minimum));
                    var maxCeilingZ2 = ceilings.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum)
                                                            - (part.BuildingPartType == BuildingPartType.SlopingRoof
                                                            ? (0.5 * part.Thickness(variant) - part.PlenumThickness(variant)) / 1000 : (part.Thickness(variant) - part.PlenumThickness(variant)) / 1000));
                    return maxCeilingZ2 - minFloorZ2;
                // Both types share one formula, which removes the full ceiling thickness (half for
                // a sloping roof) without any plenum allowance.
                case LengthType.InternalDimensionsBelowPlenum:
                case LengthType.VentilationDimensions:
                    var minFloorZ3 = floors.Min(part => part.GetHeightAboveGroundLevel(PositionIndication.Minimum));
                    var maxCeilingZ3 = ceilings.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum)
                                                            - (part.BuildingPartType == BuildingPartType.SlopingRoof
                                                            ? (0.5 * part.Thickness(variant)) / 1000 : (part.Thickness(variant)) / 1000));
                    return maxCeilingZ3 - minFloorZ3;
                // Extends outward on both sides. Example: floor bottom 0.0 with thickness 300
                // gives -0.3, and ceiling top 3.0 with thickness 300 gives 3.3, so the height is
                // 3.6.
                case LengthType.ExternalDimensions:
                    LengthInMeter minFloorZ4 = floors.Min(part => part.GetHeightAboveGroundLevel(PositionIndication.Minimum) - part.Thickness(variant) / 1000);
                    var maxCeilingZ4 = ceilings.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum) 
                                                         + (part.BuildingPartType == BuildingPartType.SlopingRoof
                                                         ? 0.5 * part.Thickness(variant) / 1000 : part.Thickness(variant) / 1000));
                    return maxCeilingZ4 - minFloorZ4;
                
                // Any other length type has no formula here and is rejected.
                default:
                    throw new ArgumentOutOfRangeException("lengthType");
            }

        }

        #endregion Height calculation

    }
}
