/*
 * Serves as the base class for the results of one calculation module. It holds three result
 * collections keyed by building, room and building part, a success flag, an ErrorManager, and
 * plain, XML and RTF report text. Reset clears the collections and the error list. The DeepRemove
 * methods clear results step by step: from a building to its rooms, and from each room to its
 * building parts. Setting XmlReport clears RtfReport, so an RTF text stored earlier does not stay
 * beside a new XML report.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class ModuleResults : DomainObject
  {
    #region Defaults

    public static readonly ErrorManager DefaultErrorManager = null;
    public static readonly string DefaultReport = null;
    public static readonly string DefaultXmlReport = null;
    public static readonly string DefaultRtfReport = null;

    #endregion

    #region Properties

    public virtual BuildingResults BuildingResults {
      get { return _BuildingResults.Value; }
      set { _BuildingResults.Value = value; }
    }
    public virtual RoomResults RoomResults {
      get { return _RoomResults.Value; }
      set { _RoomResults.Value = value; }
    }
    public virtual BuildingPartResults BuildingPartResults {
      get { return _BuildingPartResults.Value; }
      set { _BuildingPartResults.Value= value; }
    }
    public virtual bool HasSucceeded {
      get { return _HasSucceeded.Value; }
      set { _HasSucceeded.Value = value; }
    }
    public virtual ErrorManager ErrorManager {
      get { return _ErrorManager.Value; }
      set { _ErrorManager.Value = value; }
    }
    public virtual string Report {
      get { return _Report.Value; }
      set { _Report.Value = value; }
    }
    public virtual string XmlReport {
      get { return _XmlReport.Value; }
      // Because this setter clears RtfReport, XmlReport must be set before RtfReport; in the other
      // order the RTF text is wiped.
      set {
        _XmlReport.Value = value;
        RtfReport = null;
      } 
    }
    public virtual string RtfReport {
      get { return _RtfReport.Value; }
      set { _RtfReport.Value = value; }
    }

    #endregion

    #region PropertyNames
    
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string BuildingResults = "BuildingResults";
      public const string RoomResults = "RoomResults";
      public const string BuildingPartResults = "BuildingPartResults";
      public const string HasSucceeded = "HasSucceeded";
      public const string ErrorManager = "ErrorManager";
      public const string Report = "Report";
      public const string XmlReport = "XmlReport";
      public const string RtfReport = "RtfReport";
    }    
    
    #endregion

    #region Sets

    /// <summary>
    /// The three collection fields and the ErrorManager field get true as their second argument;
    /// the flag and the report strings get false.
    /// </summary>
    protected readonly DomainProperty<BuildingResults> _BuildingResults = new DomainProperty<BuildingResults>(PropertyNames.BuildingResults, true);
    protected readonly DomainProperty<RoomResults> _RoomResults = new DomainProperty<RoomResults>(PropertyNames.RoomResults, true); 
    protected readonly DomainProperty<BuildingPartResults> _BuildingPartResults = new DomainProperty<BuildingPartResults>(PropertyNames.BuildingPartResults, true);
    protected readonly DomainProperty<bool> _HasSucceeded = new DomainProperty<bool>(PropertyNames.HasSucceeded, false);
    protected readonly DomainProperty<ErrorManager> _ErrorManager = new DomainProperty<ErrorManager>(PropertyNames.ErrorManager, true); 
    protected readonly DomainProperty<string> _Report = new DomainProperty<string>(PropertyNames.Report, false);
    protected readonly DomainProperty<string> _XmlReport = new DomainProperty<string>(PropertyNames.XmlReport, false);
    protected readonly DomainProperty<string> _RtfReport = new DomainProperty<string>(PropertyNames.RtfReport, false);

    #endregion

    #region Extensions

    /// <summary>
    /// The flag is set explicitly, so a new instance starts in the same state that Reset leaves
    /// behind.
    /// </summary>
    public ModuleResults() {
      HasSucceeded = false;
    }

    /// <summary>
    /// Clears all three collections and the error list in place and sets HasSucceeded to false.
    /// Report, XmlReport and RtfReport are left unchanged. All four members are dereferenced
    /// without a null check, so each must be assigned first.
    /// </summary>
    public void Reset() {
      HasSucceeded = false;
      BuildingResults.Clear();
      RoomResults.Clear();
      BuildingPartResults.Clear();
      ErrorManager.Clear();
    }

    /// <summary>
    /// Clears the flag first, then removes the building's own entry, then walks building.Rooms so
    /// that no room or building-part result of that building remains.
    /// </summary>
    public void DeepRemoveBuildingResults(Building building) {
      HasSucceeded = false;
      BuildingResults.Remove(building);
      foreach (var room in building.Rooms) {
        DeepRemoveRoomResults(room);
      }
    }

    /// <summary>
    /// Called on its own, this does not change HasSucceeded; only the building-level method clears
    /// the flag. It removes the room entry, then the entry of each part returned by
    /// room.GetBuildingParts().
    /// </summary>
    public void DeepRemoveRoomResults(Room room) {
      RoomResults.Remove(room);
      foreach (var buildingPart in room.GetBuildingParts()) {
        DeepRemoveBuildingPartResults(buildingPart);
      }
    }

    /// <summary>
    /// This is the last step of the cascade and removes only this part's own entry.
    /// </summary>
    public void DeepRemoveBuildingPartResults(BuildingPart buildingPart) {
      BuildingPartResults.Remove(buildingPart);
    }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
