/*
 * Holds the grouping types a project offers. On the building side, one apartment-building grouping
 * sits beside a collection of BuildingGroupingType objects. On the room side, three named
 * groupings (EpnZone, building and floor level) sit beside a collection of RoomGroupingType
 * objects. The code never puts the named groupings into the collections or checks that they belong
 * there; each property only delegates to its DomainProperty field.
 */
using Gardavik.NuoGui.DomainModel.GroupingModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
  public class ProjectGroupings : DomainObject
  {
    #region Building grouping
    /// <summary>
    /// Fields here are built from string literals, each matching its PropertyNames constant
    /// character for character, including the spelling GroupingByAparmentBuilding. Change a literal
    /// and its constant together.
    /// </summary>
    protected readonly DomainProperty<BuildingGroupingType> _GroupingByAparmentBuilding = new DomainProperty<BuildingGroupingType>("GroupingByAparmentBuilding", true);
    public virtual BuildingGroupingType GroupingByAparmentBuilding
    {
      get { return _GroupingByAparmentBuilding.Value; }
      set { _GroupingByAparmentBuilding.Value = value; }
    }

    /// <summary>
    /// Assigning a new collection replaces all building grouping types at once.
    /// </summary>
    protected readonly DomainProperty<IAssociationCollection<BuildingGroupingType>> _BuildingGroupingTypes = new DomainProperty<IAssociationCollection<BuildingGroupingType>>("BuildingGroupingTypes", true);
    public virtual IAssociationCollection<BuildingGroupingType> BuildingGroupingTypes
    {
      get { return _BuildingGroupingTypes.Value; }
      set { _BuildingGroupingTypes.Value = value; }
    }
    #endregion

    #region Room grouping

    /// <summary>
    /// The three named room groupings are separate single references, and setting one does not
    /// change RoomGroupingTypes.
    /// </summary>
    protected readonly DomainProperty<RoomGroupingType> _GroupingByEpnZone = new DomainProperty<RoomGroupingType>("GroupingByEpnZone", true);
    public virtual RoomGroupingType GroupingByEpnZone
    {
      get { return _GroupingByEpnZone.Value; }
      set { _GroupingByEpnZone.Value = value; }
    }

    protected readonly DomainProperty<RoomGroupingType> _GroupingByBuilding = new DomainProperty<RoomGroupingType>("GroupingByBuilding", true);
    public virtual RoomGroupingType GroupingByBuilding
    {
      get { return _GroupingByBuilding.Value; }
      set { _GroupingByBuilding.Value = value; }
    }

    protected readonly DomainProperty<RoomGroupingType> _GroupingByFloorLevel = new DomainProperty<RoomGroupingType>("GroupingByFloorLevel", true);
    public virtual RoomGroupingType GroupingByFloorLevel
    {
      get { return _GroupingByFloorLevel.Value; }
      set { _GroupingByFloorLevel.Value = value; }
    }


    protected readonly DomainProperty<IAssociationCollection<RoomGroupingType>> _RoomGroupingTypes = new DomainProperty<IAssociationCollection<RoomGroupingType>>("RoomGroupingTypes", true);
    public virtual IAssociationCollection<RoomGroupingType> RoomGroupingTypes
    {
      get { return _RoomGroupingTypes.Value; }
      set { _RoomGroupingTypes.Value = value; }
    }
    #endregion

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    /// <summary>
    /// The regions mirror the property layout above: building names first, then room names.
    /// </summary>
    public class PropertyNames : DomainObject.PropertyNames
    {
      #region Building grouping
      public const string GroupingByAparmentBuilding = "GroupingByAparmentBuilding";
      public const string BuildingGroupingTypes      = "BuildingGroupingTypes";
      #endregion

      #region Room grouping
      public const string GroupingByEpnZone    = "GroupingByEpnZone";
      public const string GroupingByBuilding   = "GroupingByBuilding";
      public const string GroupingByFloorLevel = "GroupingByFloorLevel";
      public const string RoomGroupingTypes    = "RoomGroupingTypes";
      #endregion
    }
  }
}
