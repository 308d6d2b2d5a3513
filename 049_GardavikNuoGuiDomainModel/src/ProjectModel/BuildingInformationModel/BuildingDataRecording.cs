using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel
{
  /// <summary>
  /// Represents the data recording of a building.
  /// </summary>
  [Serializable]
  public class BuildingDataRecording : DomainObject
  {
    #region constructor

    /// <summary>
    /// Every instance starts with today's date and all three source flags set to true.
    /// </summary>
    public BuildingDataRecording()
    { }

    #endregion

    #region properties

    /// <summary>
    /// Gets or sets the date of the data recording.
    /// </summary>
    /// <value>
    /// The date of the data recording.
    /// </value>
    public virtual DateTime RecordingDate
    {
      // The time of day is dropped when reading. A value set with 14:30 reads back as midnight of
      // the same day, but the full value stays stored.
      get
      {
        return _recordingDate.Value.Date;
      }

      set { _recordingDate.Value = value; }
    }
    /// <summary>
    /// DateTime.Today is evaluated per instance, at construction time, not once for the type.
    /// </summary>
    private readonly DomainProperty<DateTime> _recordingDate = new DomainProperty<DateTime>("RecordingDate", false, DateTime.Today);

    /// <summary>
    /// Gets or sets a value indicating whether [is based on specifications].
    /// </summary>
    /// <value>
    /// <c>true</c> if [is based on specifications]; otherwise, <c>false</c>.
    /// </value>
    public virtual bool IsBasedOnSpecificationsOrDrawings
    {
      get { return _isBasedOnSpecificationsOrDrawings.Value; }
      set { _isBasedOnSpecificationsOrDrawings.Value = value; }
    }
    /// <summary>
    /// This defaults to true, like the other two source flags. A new recording therefore claims all
    /// three sources until the user clears them.
    /// </summary>
    private readonly DomainProperty<bool> _isBasedOnSpecificationsOrDrawings = new DomainProperty<bool>("IsBasedOnSpecificationsOrDrawings", false, true);

    /// <summary>
    /// Gets or sets a value indicating whether [is based on observation].
    /// </summary>
    /// <value>
    /// <c>true</c> if [is based on observation]; otherwise, <c>false</c>.
    /// </value>
    public virtual bool IsBasedOnObservation
    {
      get { return _isBasedOnObservation.Value; }
      set { _isBasedOnObservation.Value = value; }
    }
    private readonly DomainProperty<bool> _isBasedOnObservation = new DomainProperty<bool>("IsBasedOnObservation", false, true);

    /// <summary>
    /// Gets or sets a value indicating whether [is based on information provided by owner].
    /// </summary>
    /// <value>
    /// <c>true</c> if [is based on information provided by owner]; otherwise, <c>false</c>.
    /// </value>
    public virtual bool IsBasedOnInformationProvidedByOwner
    {
      get { return _isBasedOnInformationProvidedByOwner.Value; }
      set { _isBasedOnInformationProvidedByOwner.Value = value; }
    }
    private readonly DomainProperty<bool> _isBasedOnInformationProvidedByOwner = new DomainProperty<bool>("IsBasedOnInformationProvidedByOwner", false, true);

    #endregion
  }
}
