using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// A definition whose aspects can be edited only for some licensed modules and calculation methods.
  /// </summary>
  public interface IEditableAspects
  {
    bool HasEditableAspects(CalculationModuleType nativeLicensedAndActiveModules, HeatLossCalculationMethod heatLossCalculationMethod);
  }
}
