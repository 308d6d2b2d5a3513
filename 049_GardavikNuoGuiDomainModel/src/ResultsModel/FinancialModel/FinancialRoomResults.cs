/*
 * Holds the financial results for one room, linked to it through SpecificResults<Room>.Object. It
 * holds three ResultCosts groups (architectural, organisation and emission). It has no generation,
 * Ahu or running-cost entries; those exist only on FinancialBuildingResults. Each property reads
 * and writes its own DomainProperty field. The parameterless constructor leaves the room link null
 * until Object is set.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.FinancialModel
{
  public class FinancialRoomResults : SpecificResults<Room>
  {
    #region Defaults

    public static readonly ResultCosts DefaultArchitecturalCosts = null;
    public static readonly ResultCosts DefaultOrganisationCosts = null;
    public static readonly ResultCosts DefaultEmissionCosts = null;

    #endregion

    #region Properties

    public virtual ResultCosts ArchitecturalCosts {
      get { return _ArchitecturalCosts.Value; }
      set { _ArchitecturalCosts.Value = value; }
    }

    public virtual ResultCosts OrganisationCosts {
      get { return _OrganisationCosts.Value; }
      set { _OrganisationCosts.Value = value; }
    }

    public virtual ResultCosts EmissionCosts {
      get { return _EmissionCosts.Value; }
      set { _EmissionCosts.Value = value; }
    }

    #endregion

    #region PropertyNames

    /// <summary>
    /// The new keyword hides the base names while keeping Object inherited, and adds the three cost
    /// names used by the fields below.
    /// </summary>
    public new class PropertyNames : SpecificResults<Room>.PropertyNames
    {
      public const string ArchitecturalCosts = "ArchitecturalCosts";
      public const string OrganisationCosts = "OrganisationCosts";
      public const string EmissionCosts = "EmissionCosts";
    }

    #endregion

    #region Sets

    /// <summary>
    /// Like the building variant, these object-valued fields get true as their second argument.
    /// </summary>
    protected readonly DomainProperty<ResultCosts> _ArchitecturalCosts = new DomainProperty<ResultCosts>(PropertyNames.ArchitecturalCosts, true);
    protected readonly DomainProperty<ResultCosts> _OrganisationCosts = new DomainProperty<ResultCosts>(PropertyNames.OrganisationCosts, true);
    protected readonly DomainProperty<ResultCosts> _EmissionCosts = new DomainProperty<ResultCosts>(PropertyNames.EmissionCosts, true);

    #endregion

    #region Extensions

    /// <summary>
    /// The room is passed to the base constructor and becomes Object.
    /// </summary>
    public FinancialRoomResults(Room room) : base(room) { }

    public FinancialRoomResults() { }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
