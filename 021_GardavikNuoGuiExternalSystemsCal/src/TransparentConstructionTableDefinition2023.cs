/*
 * Defines a table of transparent constructions whose rows come from constructionsFunc. Its columns
 * show window and glazing properties taken from the construction aspect. That aspect definition is
 * obtained from outside this module and is not created here. The table's coupling is the aspect's
 * coupling.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Icon(IconType = IconType.None)]
  [Visible(false)]
  [TableLayout(UseShortColumnHeaders = true, ContainerNameColumnWidth = 4.5, ContainerNameColumnWidthUnit = TypographyWidthUnit.MM)]
  public class TransparentConstructionTableDefinition2023 : TableDefinitionBase
  {
    public override Guid TypeId { get; } = new Guid("4BB207B5-7F85-4E3E-A43D-99D74ACB14B9"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!
    private readonly HeatLossCalculationModule _module;

    public TransparentConstructionTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc) : base(constructionsFunc)
    {
      // _module must be assigned before AddConstructionAspectColumns, which reads it.
      this._module = module;
      this.CouplingSpecification = AddConstructionAspectColumns();
    }

    public override string Caption => Resources.HeatLossCalculation_TransparentConstructions;

    public override CouplingSpecification CouplingSpecification { get; }

    private CouplingSpecification AddConstructionAspectColumns()
    {
      // Uses GetExternalDefinition rather than a GetOrCreate method, so this table relies on the
      // construction aspect already being available from outside this module.
      var definition = _module.GetExternalDefinition<ConstructionAspectDefinition>();
      // Property names are resolved on the aspect's runtime DataType; a name missing there makes
      // GetProperty return null.
      var type = definition.DataType;
      // The third arguments run 0 to 8 without gaps, in the same order the columns are added.
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.IsClimateWindow)), 0));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.UValueGlass)), 1));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.UValueFrame)), 2));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.PsiGlass)), 3));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.IsOpenableWindow)), 4));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.ClimateWindowHeight)), 5));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.ClimateWindowSpecificAirFlowRate)), 6));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.ClimateWindowCavityWidth)), 7));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ConstructionData.UValueGlazingInside)), 8));
      // Returning the aspect's coupling ties the table to the objects that carry construction
      // data.
      return definition.CouplingSpecification;
    }
  }
}
