/*
 * Supplies the ground reflection and latitude that the shading calculator takes from the project
 * environment. It falls back to a default when that data is absent.
 */
using log4net;

using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	internal class ProjectSettingsExport
	{
		public ProjectSettingsExport(Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment environment)
		{
			_environment = environment;
		}

		public double GetGroundReflection()
		{
			double groundReflection = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment.DefaultGroundReflection;
			// A null environment falls back to the domain default and logs a warning instead of
			// failing.
			if (_environment != null)
			{
				groundReflection = _environment.GroundReflection;
			}
			else
			{
				Logger.Warn("Environment is not defined");
			}

			return groundReflection;
		}

		public double GetLatitude()
		{
			// Latitude 0 is used when the environment or its climate summary is missing, and no
			// warning is logged.
			double latitude = 0;
			var climateSummary = _environment?.Climate.ClimateBuildingSimulation.Summary;
			if (climateSummary != null)
			{
				latitude = climateSummary.Latitude;
			}

			return latitude;
		}

		private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectSettingsExport));

		private readonly Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment _environment;
	}
}
