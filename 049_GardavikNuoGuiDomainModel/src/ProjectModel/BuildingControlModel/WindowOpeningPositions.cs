/*
 * Holds three window opening positions as percentages, numbered 2 to 4, for the building
 * simulation. OpenableWindowsControl treats its WindowOpeningPositions property as relevant only
 * when the day or night settings use the PositionIsControlled opening mode.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  [System.Serializable]
  public class WindowOpeningPositions : DomainObject
  {
    #region Private members

    /// <summary>
    /// Numbering starts at 2; no position 1 is held in this class.
    /// </summary>
    private readonly DomainProperty<Percentage> _windowPosition2 =
      new DomainProperty<Percentage>("WindowPosition2", false);

    private readonly DomainProperty<Percentage> _windowPosition3 =
      new DomainProperty<Percentage>("WindowPosition3", false);

    /// <summary>
    /// Each position is created without a starting value and is read and written through its public
    /// property.
    /// </summary>
    private readonly DomainProperty<Percentage> _windowPosition4 =
      new DomainProperty<Percentage>("WindowPosition4", false);

    #endregion

    #region Public Properties

    /// <summary>
    ///   WindowPosition2
    /// </summary>
    public virtual Percentage WindowPosition2 { get { return _windowPosition2.Value; } set { _windowPosition2.Value = value; } }

    /// <summary>
    ///   WindowPosition3
    /// </summary>
    public virtual Percentage WindowPosition3 { get { return _windowPosition3.Value; } set { _windowPosition3.Value = value; } }

    /// <summary>
    ///   WindowPosition4
    /// </summary>
    public virtual Percentage WindowPosition4 { get { return _windowPosition4.Value; } set { _windowPosition4.Value = value; } }

    #endregion
  }
}
