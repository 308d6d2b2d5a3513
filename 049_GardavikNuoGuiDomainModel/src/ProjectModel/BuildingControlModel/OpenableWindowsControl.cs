/*
 * Holds the settings that control openable windows in the building simulation, split into a day
 * part and a night part. Each part has a flag saying the windows stay closed under general
 * restrictions, and a settings object for when they may open; a shared set of opening positions
 * completes it. IsRelevant ties them together: a period's settings only matter while its flag is
 * off. The positions only matter when either period's settings control the window position.
 */
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  [System.Serializable]
  public class OpenableWindowsControl : DomainObject
  {
    #region Private members

    [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
     SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static readonly bool DefaultClosedByGeneralRestrictionsDay = true;

    [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
     SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static readonly bool DefaultClosedByGeneralRestrictionsNight = true;

    /// <summary>
    /// The third argument supplies the starting value, taken from the public static default above.
    /// </summary>
    private readonly DomainProperty<bool> _closedByGeneralRestrictionsDay = 
      new DomainProperty<bool>("ClosedByGeneralRestrictionsDay", false, DefaultClosedByGeneralRestrictionsDay);

    private readonly DomainProperty<OpenableWindowsControlSettings> _controlDay =
      new DomainProperty<OpenableWindowsControlSettings>("ControlDay", true);

    private readonly DomainProperty<bool> _closedByGeneralRestrictionsNight =
      new DomainProperty<bool>("ClosedByGeneralRestrictionsNight", false, DefaultClosedByGeneralRestrictionsNight);

    private readonly DomainProperty<OpenableWindowsControlSettings> _controlNight =
      new DomainProperty<OpenableWindowsControlSettings>("ControlNight", true);

    /// <summary>
    /// One positions object serves both periods; it is relevant only through the check on the two
    /// settings' opening modes.
    /// </summary>
    private readonly DomainProperty<WindowOpeningPositions> _windowOpeningPositions =
      new DomainProperty<WindowOpeningPositions>("WindowOpeningPositions", true);

    #endregion

    #region Public properties

    /// <summary>
    ///   Gets or sets a value indicating whether [closed by general restrictions day].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [closed by general restrictions day]; otherwise, <c>false</c>.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual bool ClosedByGeneralRestrictionsDay
    {
      get { return _closedByGeneralRestrictionsDay.Value; }
      set { _closedByGeneralRestrictionsDay.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual OpenableWindowsControlSettings ControlDay
    {
      get { return _controlDay.Value; }
      set { _controlDay.Value = value; }
    }

    /// <summary>
    ///   Gets or sets a value indicating whether [closed by general restrictions night].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [closed by general restrictions night]; otherwise, <c>false</c>.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual bool ClosedByGeneralRestrictionsNight
    {
      get { return _closedByGeneralRestrictionsNight.Value; }
      set { _closedByGeneralRestrictionsNight.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual OpenableWindowsControlSettings ControlNight
    {
      get { return _controlNight.Value; }
      set { _controlNight.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual WindowOpeningPositions WindowOpeningPositions
    {
      get { return _windowOpeningPositions.Value; }
      set { _windowOpeningPositions.Value = value; }
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Answers per property name whether a property currently applies; names not listed here fall
    /// through to the base rule.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "ControlDay":
          // With the default true flag this returns false, so day settings apply only once the day
          // restriction is switched off.
          return !ClosedByGeneralRestrictionsDay;
        case "ControlNight":
          return !ClosedByGeneralRestrictionsNight;
        case "WindowOpeningPositions":
          // Both settings objects are read whatever the restriction flags say. For example, with
          // the day restriction on and ControlNight in PositionIsControlled mode, the positions
          // are still relevant.
          return ControlDay.WindowOpeningMode == WindowOpeningMode.PositionIsControlled ||
                 ControlNight.WindowOpeningMode == WindowOpeningMode.PositionIsControlled;
      }
      return base.IsRelevant(propertyName);
    }

    #endregion
  }
}
