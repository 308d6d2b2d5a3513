using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

#pragma warning disable 618
namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Looks up project objects by the number they are known by, and is suppressed from obsolete
  /// warnings. Each method takes a number and returns the single matching object of that kind.
  /// </summary>
  public interface IUniqueNumbers
  {
    /// <summary>
    /// Gets the Ahu with specified ahu number.
    /// </summary>
    /// <param name="ahuNumber">Number of the Ahu.</param>
    Ahu GetAhu(int ahuNumber);

    /// <summary>
    /// Gets the distribution net with specified net number.
    /// </summary>
    /// <param name="netNumber">The number of the distribution net.</param>
    DistributionNet GetDistributionNet(int netNumber);

    /// <summary>
    /// Gets the Generation system with specified generation number.
    /// </summary>
    /// <param name="generationNumber">The number of the generation system.</param>
    Generation GetGeneration(int generationNumber);

    /// <summary>
    /// Gets the PV panel with specified PV panel number.
    /// </summary>
    /// <param name="pvPanelNumber">The number of the PV panel.</param>
    PvPanel GetPvPanel(int pvPanelNumber);

    /// <summary>
    /// Gets the Generator with specified generator number.
    /// </summary>
    Generator GetGenerator(int generatorNumber);
  }
}
