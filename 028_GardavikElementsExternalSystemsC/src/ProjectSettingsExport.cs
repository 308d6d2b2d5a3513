/*
 * Supplies project-wide values for the shading calculation: ground reflection from the
 * environment, falling back to the default with a warning when there is none, and a latitude
 * chosen by the calling calculation type.
 */
using System;
using log4net;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
  public class ProjectSettingsExport
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectSettingsExport));

    /// <summary>
    /// Decides which latitude rule GetLatitude applies.
    /// </summary>
    private readonly CalculationModuleType _callingCalculationType;
    private readonly HostPluginModule.NativeProjectData _projectData;

    public ProjectSettingsExport(CalculationModuleType callingCalculationType, HostPluginModule.NativeProjectData projectData)
    {
      _callingCalculationType = callingCalculationType;
      _projectData = projectData;
    }

    /// <summary>
    /// Latitude from the building simulation climate summary, or 0 when there is no summary; the
    /// object cast makes the null test a plain reference comparison that bypasses any overloaded
    /// operator.
    /// </summary>
    private double LatitudeForBuildingSimulation
    {
      get
      {
        var latitude = 0.0;
        var summary = _projectData.Environment.Climate.ClimateBuildingSimulation.Summary;
        if ((object)summary != null)
        {
          latitude = summary.Latitude;
        }

        return latitude;
      }
    }

    public double GetGroundReflection()
    {
      // Starting from the default means that a project without an environment still yields a
      // value.
      var groundReflection = (double)Environment.DefaultGroundReflection;
      if (_projectData.Environment != null)
      {
        groundReflection = (double)_projectData.Environment.GroundReflection;
      }
      else
      {
        Logger.Warn("Environment is not defined");
      }

      return groundReflection;
    }

    /// <summary>
    /// Building simulation and cooling need (latitude 0, as the geometry export writes it for the
    /// cooling need) are supported. Every other calculation type throws ArgumentOutOfRangeException.
    /// </summary>
    public double GetLatitude()
    {
      double latitude;
      switch (_callingCalculationType)
      {
        case CalculationModuleType.BuildingSimulation:
          latitude = LatitudeForBuildingSimulation;
          break;

        case CalculationModuleType.CoolingNeedCalculation:
          latitude = 0;
          break;

        case CalculationModuleType.Unspecified:
        case CalculationModuleType.BuildingDevelopment:
        case CalculationModuleType.BuildingHeating:
        default:
          throw new ArgumentOutOfRangeException();
      }

      return latitude;
    }
  }
}
