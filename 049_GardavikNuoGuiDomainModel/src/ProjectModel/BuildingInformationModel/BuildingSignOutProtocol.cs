using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel
{
  /// <summary>
  /// Represents the sign out protocol of a building.
  /// </summary>
  [Serializable]
  public class BuildingSignOutProtocol : DomainObject
  {
    #region constructor

    /// <summary>
    /// Both year fields default to the year in which the object is constructed. They are not kept
    /// in step with later dates.
    /// </summary>
    public BuildingSignOutProtocol()
    { }

    #endregion

    #region properties

    /// <summary>
    /// Gets or sets the year of building, default: current year.
    /// </summary>
    /// <value>
    /// The year of building.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.CE | CalculationModuleType.Energielabel)]
    public virtual int YearOfBuilding
    {
      get
      {
        return _yearOfBuilding.Value;
      }

      // The setter does no range check. Any int is stored, including zero, negative years or
      // future years.
      set { _yearOfBuilding.Value = value; }
    }
    /// <summary>
    /// DateTime.Today.Year is read once, when this instance is created.
    /// </summary>
    private readonly DomainProperty<int> _yearOfBuilding = new DomainProperty<int>("YearOfBuilding", false, DateTime.Today.Year);

    /// <summary>
    /// Gets or sets a value indicating whether this instance has the renovated building.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has renovation; otherwise, <c>false</c>.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.CE | CalculationModuleType.Energielabel)]
    public virtual bool HasRenovation
    {
      get { return _hasRenovation.Value; }
      set { _hasRenovation.Value = value; }
    }
    /// <summary>
    /// This gates YearOfRenovation through IsRelevant. It does not clear or reset the stored year.
    /// </summary>
    private readonly DomainProperty<bool> _hasRenovation = new DomainProperty<bool>("HasRenovation", false, false);

    /// <summary>
    /// Gets or sets the year of renovation.
    /// </summary>
    /// <value>
    /// The year of renovation.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.CE | CalculationModuleType.Energielabel)]
    public virtual int YearOfRenovation
    {
      get { return _yearOfRenovation.Value; }
      set { _yearOfRenovation.Value = value; }
    }
    /// <summary>
    /// This defaults to the construction year, even while HasRenovation is false.
    /// </summary>
    private readonly DomainProperty<int> _yearOfRenovation = new DomainProperty<int>("YearOfRenovation", false, DateTime.Today.Year);

    /// <summary>
    /// Gets or sets the buildings classification code.
    /// </summary>
    /// <value>
    /// The classification code of the building.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.Energielabel)]
    public virtual string ClassificationCode
    {
      get { return _classificationCode.Value; }
      set { _classificationCode.Value = value; }
    }
    /// <summary>
    /// This starts as an empty string rather than null.
    /// </summary>
    private readonly DomainProperty<string> _classificationCode = new DomainProperty<string>("ClassificationCode", false, string.Empty);

    /// <summary>
    /// Gets or sets a value indicating whether this instance has public function.
    /// Default value: false (not for public function).
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has public function; otherwise, <c>false</c>.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.Energielabel)]
    public virtual bool HasPublicFunction
    {
      get { return _hasPublicFunction.Value; }
      set { _hasPublicFunction.Value = value; }
    }
    private readonly DomainProperty<bool> _hasPublicFunction = new DomainProperty<bool>("HasPublicFunction", false, false);

    /// <summary>
    /// Gets or sets the building ownership. Default value: private, default owner.
    /// </summary>
    /// <value>
    /// The building ownership.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.Energielabel)]
    public virtual BuildingOwnership Ownership
    {
      get { return _ownership.Value; }
      set { _ownership.Value = value; }
    }
    private readonly DomainProperty<BuildingOwnership> _ownership = new DomainProperty<BuildingOwnership>("Ownership", false, BuildingOwnership.PrivateOwner);

    /// <summary>
    /// Gets or sets the average Rc-Building.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.CE)]
    public virtual AverageRcBuilding AverageRc
    {
      get { return _averageRc.Value; }
      set { _averageRc.Value = value; }
    }
    private readonly DomainProperty<AverageRcBuilding> _averageRc = new DomainProperty<AverageRcBuilding>("AverageRc", false, AverageRcBuilding.BetweenTwoAndFour);

    #endregion

    /// <summary>
    /// YearOfRenovation counts as relevant only while HasRenovation is true. Its stored value is
    /// kept when the flag is turned off.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "YearOfRenovation": return HasRenovation;
      }
      return base.IsRelevant(propertyName);
    }
  }
}
