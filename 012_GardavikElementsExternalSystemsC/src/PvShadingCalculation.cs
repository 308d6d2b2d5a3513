/*
 * Runs the PV shading calculation. It builds a shadow model from the project's vertices, shading
 * geometry and PV panels, then creates a calculator with ground reflection, latitude and an output
 * directory. It runs the direct shading step, then the diffuse step. Cancellation is checked
 * before building, before the calculator is created and before each step. A pending cancellation
 * or a failed step gives false, as does an exception raised while the steps run. The calculator,
 * model and model builder are disposed in reverse order of creation.
 */
using System;
using System.Linq;

using log4net;

using ShadingCalcClr;

using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	public class PvShadingCalculation
	{
		public PvShadingCalculation(
			HostPluginModule.NativeProjectData projectData,
			UniqueNumbers uniqueNumbers,
			ModuleBase module,
			CalculationProgress calculationProgress,
			CancelationToken cancelationToken,
			CalculationProcessBase calculationProcess)
		{
			_projectData = projectData;
			_module = module;
			_calculationProgress = calculationProgress;
			_cancelationToken = cancelationToken;
			_calculationProcess = calculationProcess;
			_uniqueNumbers = uniqueNumbers;
		}

		/// <summary>
		/// Returns true only when the diffuse step succeeds after a successful direct step. A
		/// PvShadingCalculationException from ShadingPartsExport, raised for a building part
		/// without geometry, is not caught here and reaches the caller.
		/// </summary>
		public bool Calculate(string mappingDirPath)
		{
			if (_cancelationToken.IsCancelationPending())
			{
				return false;
			}

			var canceled = true;
			using (var modelBuilder = new ModelBuilder())
			{
				// Build shadow model

				// Vertices
				var verticesExport = new VerticesExport(_projectData, _uniqueNumbers);

				// Shading parts
				var shadingPartsExport = new ShadingPartsExport(verticesExport, modelBuilder, _projectData, _uniqueNumbers, _module, _calculationProcess);
				shadingPartsExport.Export();

				// Pv-panels
				var pvPanels = _projectData.PvPanels.Where(
					p =>
					{
						// This filter is deferred, so it runs while PvPanelExport iterates. Panels
						// without a building group, or in a group this module does not calculate,
						// are left out of the model.
						var buildingGroup = _projectData.GetPvPanelBuildingGroup(p);
						return buildingGroup != null && buildingGroup.CalculatedResolved(_module);
					});
				var pvPanelsExport = new PvPanelExport(verticesExport, modelBuilder, pvPanels, _uniqueNumbers);
				pvPanelsExport.Export();

				canceled = SetupCalculationEnvironment(modelBuilder, mappingDirPath);
			}

			return canceled;
		}

		private bool SetupCalculationEnvironment(ModelBuilder modelBuilder, string mappingDirPath)
		{
			if (_cancelationToken.IsCancelationPending())
			{
				return false;
			}

			var completedCalculation = false;
			using (var model = modelBuilder.createModel())
			{
				using (var calculator = new Calculator(model, 0))
				{
					// Project settings
					var psec = new ProjectSettingsExport(_projectData.Environment);
					calculator.setGroundReflection(psec.GetGroundReflection());
					calculator.setLatitude(psec.GetLatitude());

					calculator.setOutputPath(mappingDirPath);

					// Perform the shadow calculation
					completedCalculation = CalculateDirectAndDiffusePv(calculator);
				}
			}

			return completedCalculation;
		}

		private bool CalculateDirectAndDiffusePv(Calculator calculator)
		{
			try
			{
				if (_cancelationToken.IsCancelationPending())
				{
					return false;
				}

				// Progress is 0.0 before the direct step and 0.5 after each step. Each message
				// carries the step's result flag and the calculator's message.
				_calculationProgress.ReportProgress(0.0, string.Join(" ", Properties.Resources.PvCalculation_ProgressUpdate_Begin, Properties.Resources.PvCalculation));

				// Calculate direct PV shading
				var (direct, directMsg) = calculator.direct("pv_schdir.dat", "pv_schdirv.dat");
				_calculationProgress.ReportProgress(0.5,
					string.Join(" ", Properties.Resources.PvCalculation_ProgressUpdate_End, Properties.Resources.PvCalculation_ProgressUpdate_DirectShading, " result=", direct,
						" msg=", directMsg));

				// The diffuse step is skipped when the direct step fails or cancellation was
				// requested in the meantime.
				if (!direct || _cancelationToken.IsCancelationPending())
				{
					return false;
				}

				// Calculate diffuse PV shading
				var (diffuse, diffuseMsg) = calculator.diffuse("pv_schdif.dat");
				_calculationProgress.ReportProgress(0.5,
					string.Join(" ", Properties.Resources.PvCalculation_ProgressUpdate_End, Properties.Resources.PvCalculation_ProgressUpdate_DiffuseShading, " result=", diffuse,
						" msg=", diffuseMsg));

				return diffuse;
			}
			catch
			{
				// Any exception from the calculator or from progress reporting becomes false, so
				// the caller cannot tell it apart from a failed step.
				return false;
			}
		}

		private readonly ModuleBase _module;
		private readonly HostPluginModule.NativeProjectData _projectData;
		private readonly UniqueNumbers _uniqueNumbers;

		private readonly CalculationProgress _calculationProgress;
		private readonly CancelationToken _cancelationToken;
		private readonly CalculationProcessBase _calculationProcess;
	}
}
