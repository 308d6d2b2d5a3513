/*
 * Produces a per-room formatted text block on ventilation loss. The template is a plain-text
 * resource, filled from the room's ventilation loss results for the current calculation process.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Gardavik.ComponentModel.DataAnnotations.Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
  public class RoomVentilationLossTextDefinition2023 : FormattedTextDefinitionBase
  {
    public override Guid TypeId { get; } = new Guid("4BDC71D9-D74C-41E7-B90B-C0D3A2EB695C"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!

    public RoomVentilationLossTextDefinition2023([Presenters.Library.Annotations.NotNull] HeatLossCalculationModule module)
    {
      if (module is null)
        throw new ArgumentNullException(nameof(module));

      // Called only for its effect of making sure the result definition exists in the module; the
      // returned definition is discarded.
      module.GetOrCreateResultDefinition<VentilationLossRoomResultsDefinition2023>();
    }

    public override string Caption => Resources.VentilationLossCaption;

    public override byte[] GetText(DataContainerContext dataContainerContext) => Resources.RoomVentilationLossText2023;

    public override object GetData(DataContainerContext dataContainerContext)
    {
      // The room is the last RoomBase in the context, i.e. the room this text is rendered for.
      var roomGroup = dataContainerContext.GetLastDataContainer<RoomBase>();
      return roomGroup.GetResultData<VentilationLossRoomResults2023>(dataContainerContext.CalculationProcess);
    }

    /// <summary>
    /// The dictionary is keyed by result property name; when VentilationRequirementRateAsText is
    /// null, the "not applicable" resource text is shown instead.
    /// </summary>
    public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string> { { nameof(VentilationLossRoomResults2023.VentilationRequirementRateAsText), Resources.IsNotApplicable } };

    public override TextType TextType => TextType.Txt;
  }
}
