/*
 * Holds the financial results for one building, linked to it through
 * SpecificResults<Building>.Object. It stores five ResultCosts groups (architectural,
 * organisation, emission, generation and Ahu) and a list of running costs as doubles. Each
 * property reads and writes its own DomainProperty field, and every Default field is null. The
 * constructor that takes a Building sets the link at once. The parameterless constructor leaves
 * Object null, so the building has to be assigned through Object afterwards. FinancialRoomResults
 * is the room-level counterpart and has only the first three cost groups.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.FinancialModel
{
  public class FinancialBuildingResults : SpecificResults<Building>
  {
    #region Defaults

    public static readonly ResultCosts DefaultArchitecturalCosts = null;
    public static readonly ResultCosts DefaultOrganisationCosts = null;
    public static readonly ResultCosts DefaultEmissionCosts = null;
    public static readonly ResultCosts DefaultGenerationCosts = null;
    public static readonly ResultCosts DefaultAhuCosts = null;
    /// <summary>
    /// This class does not fix how long the running-cost list is or what each entry stands for; it
    /// only stores the list.
    /// </summary>
    public static readonly List<double> DefaultRunningCosts = null;

    #endregion

    #region Properties

    /// <summary>
    /// Each cost group is a separate ResultCosts object, so investment, maintenance and life span
    /// costs are kept per group rather than summed here.
    /// </summary>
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

    public virtual ResultCosts GenerationCosts {
      get { return _GenerationCosts.Value; }
      set { _GenerationCosts.Value = value; }
    }

    public virtual ResultCosts AhuCosts {
      get { return _AhuCosts.Value; }
      set { _AhuCosts.Value = value; }
    }

    public virtual List<double> RunningCosts {
      get { return _RunningCosts.Value; }
      set { _RunningCosts.Value = value; }
    }

    #endregion

    #region PropertyNames

      /// <summary>
      /// The new keyword hides the base PropertyNames, so the name Object is still inherited while
      /// the cost names are added.
      /// </summary>
      public new class PropertyNames : SpecificResults<Building>.PropertyNames
    {
      public const string ArchitecturalCosts = "ArchitecturalCosts";
      public const string OrganisationCosts = "OrganisationCosts";
      public const string EmissionCosts = "EmissionCosts";
      public const string GenerationCosts = "GenerationCosts";
      public const string AhuCosts = "AhuCosts";
      public const string RunningCosts = "RunningCosts";
    }

    #endregion

    #region Sets

    /// <summary>
    /// Here every field gets true as its second argument, while the double fields of ResultCosts
    /// get false.
    /// </summary>
    protected readonly DomainProperty<ResultCosts> _ArchitecturalCosts = new DomainProperty<ResultCosts>(PropertyNames.ArchitecturalCosts, true);
    protected readonly DomainProperty<ResultCosts> _OrganisationCosts = new DomainProperty<ResultCosts>(PropertyNames.OrganisationCosts, true); 
    protected readonly DomainProperty<ResultCosts> _EmissionCosts = new DomainProperty<ResultCosts>(PropertyNames.EmissionCosts, true);
    protected readonly DomainProperty<ResultCosts> _GenerationCosts = new DomainProperty<ResultCosts>(PropertyNames.GenerationCosts, true);
    protected readonly DomainProperty<ResultCosts> _AhuCosts = new DomainProperty<ResultCosts>(PropertyNames.AhuCosts, true);
    protected readonly DomainProperty<List<double>> _RunningCosts = new DomainProperty<List<double>>(PropertyNames.RunningCosts, true);

    #endregion

    #region Extensions

    /// <summary>
    /// The building is passed to the base constructor, which stores it as Object.
    /// </summary>
    public FinancialBuildingResults(Building building) : base(building) { }

    /// <summary>
    /// Chains to the base parameterless constructor, which stores null as Object.
    /// </summary>
    public FinancialBuildingResults() { }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
