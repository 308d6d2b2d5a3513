/*
 * Runs one shading calculation. It first checks for cancellation. It then fills a native model
 * builder with room, shading and PV panel geometry, and builds a Calculator from the resulting
 * model. The calculator is configured from project settings and runs direct shading, then diffuse
 * shading. Finally, two calculator counts are written into paramall.i in the output directory. All
 * exporters share one VerticesExport and UniqueNumbers, so vertex numbers agree across them.
 * Failures inside the shading runs become a false result rather than an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ShadingCalcClr;
using Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation.Properties;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
    public class ShadingCalculation
    {
        private readonly NativeProjectData _projectData;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProgress _calculationProgress;
        private readonly CancelationToken _cancelationToken;
        private readonly CalculationProcessBase _calculationProcess;

        private readonly CalculationModuleType _callingCalculationType;

        public ShadingCalculation(CalculationModuleType calculationModuleType, NativeProjectData projectData,
            UniqueNumbers uniqueNumbers, ModuleBase module, CalculationProgress calculationProgress,
            CancelationToken cancelationToken, CalculationProcessBase calculationProcess)
        {
            _callingCalculationType = calculationModuleType;
            _projectData = projectData;
            _uniqueNumbers = uniqueNumbers;
            _module = module;
            _calculationProgress = calculationProgress;
            _cancelationToken = cancelationToken;
            _calculationProcess = calculationProcess;
        }

        public bool Calculate(string mappingDirPath)
        {
            // Cancellation is checked here, again before the model is created, and before and
            // after the direct run. A pending request therefore yields false at the next
            // checkpoint instead of throwing.
            if (_cancelationToken.IsCancelationPending())
            {
                return false;
            }

            bool result;
            // The builder is disposed only after SetupCalculationEnvironment has created the model
            // and run it, so every export must happen inside this block.
            using (var modelBuilder = new ModelBuilder())
            {
                var verticesExport = new VerticesExport(_projectData, _uniqueNumbers);
                var roomsExport = new RoomsExport(verticesExport, _callingCalculationType,
                    modelBuilder, _projectData, _module, _uniqueNumbers, _calculationProcess);
                // Rooms must be exported before shading, because ShadingExport reads this object's
                // calculated rooms to find the uncalculated rooms of the same buildings.
                roomsExport.Export();

                var shadingExport = new ShadingExport(roomsExport, verticesExport,
                    _callingCalculationType, modelBuilder,  _projectData, _module, _uniqueNumbers, _calculationProcess);
                shadingExport.Export();

                var pvPanelsExport = new PvPanelExport(verticesExport, modelBuilder, _projectData.PvPanels, _uniqueNumbers);
                pvPanelsExport.Export();

                result = SetupCalculationEnvironment(modelBuilder, mappingDirPath);
            }
            return result;
        }

        private bool SetupCalculationEnvironment(ModelBuilder modelBuilder, string mappingDirPath)

        {
            if (_cancelationToken.IsCancelationPending())
            {
                return false;
            }

            bool result;
            var projectSettingsExport = new ProjectSettingsExport(_callingCalculationType, _projectData);
            using (var modelHandle = modelBuilder.createModel())
            using (var calculatorHandle = new Calculator(modelHandle, 0))
            {
                calculatorHandle.setGroundReflection(projectSettingsExport.GetGroundReflection());
                // PV panel runs get an explicit list of sun positions. Every other calculation
                // type gets only the project latitude.
                if (_callingCalculationType == CalculationModuleType.PvPanelCalculation)
                {
                    // ReSharper disable once CoVariantArrayConversion
                    calculatorHandle.setSunPositions(SunPositionExport.SunPositions());
                }
                else
                {
                    calculatorHandle.setLatitude(projectSettingsExport.GetLatitude());
                }
                calculatorHandle.setOutputPath(mappingDirPath);

                // The file is patched even when shading returned false. The two counts are read
                // while the calculator and model are still alive.
                result = CalculateDirectAndDiffuseShading(calculatorHandle);
                SetParamAllFileOptions(mappingDirPath, calculatorHandle.getMaxValuesPerSunPos(),
                    calculatorHandle.getNumEnvelopeFaces());
            }
            return result;
        }

        private bool CalculateDirectAndDiffuseShading(Calculator calculator)
        {
            bool directResult;
            string directMessage;
            bool diffuseResult;
            string diffuseMessage;
            bool result;

            try
            {
                if (_cancelationToken.IsCancelationPending())
                {
                    return false;
                }
                _calculationProgress.ReportProgress(0.0, string.Join(" ",
                    Resources.ShadingCalculation_ProgressUpdate_Begin,
                    Resources.ShadingCalculation));
                (directResult, directMessage) = calculator.direct();

                _calculationProgress.ReportProgress(0.5, string.Join(" ",
                    Resources.ShadingCalculation_ProgressUpdate_End,
                    Resources.ShadingCalculation_ProgressUpdate_DirectShading,
                    " result=", directResult, " msg=", directMessage));

                // A failed direct run, or a cancellation arriving meanwhile, returns false without
                // starting the diffuse run.
                if (!directResult ||
                    _cancelationToken.IsCancelationPending())
                {
                    return false;
                }

                (diffuseResult, diffuseMessage) = calculator.diffuse();
                _calculationProgress.ReportProgress(0.5, string.Join(" ",
                    Resources.ShadingCalculation_ProgressUpdate_End,
                    Resources.ShadingCalculation_ProgressUpdate_DiffuseShading,
                    " result=", diffuseResult, " msg=", diffuseMessage));
                result = diffuseResult;
            }
            catch
            {
                // Any exception from the calculator or from progress reporting ends up here as
                // false, so callers learn of failure only through the return value.
                result = false;
            }
            return result;
        }

        private void SetParamAllFileOptions(string mappingDirPath, int maxValuesPerSunPos, int numEnvelopeFaces)
        {
            const RegexOptions options = RegexOptions.Multiline;
            // Group 1 is a line starting with an exclamation mark, tab, MAXVLKSOP, tab, MAXVLKSOP2
            // and the rest of that line. Group 2 is the whitespace after it, which can cross the
            // line break. Groups 3 and 5 are two word tokens with whitespace group 4 between them.
            Regex pattern = new Regex("(!\tMAXVLKSOP\tMAXVLKSOP2.*)(\\s*)(\\w+)(\\s+)(\\w+)", options);
            string paramAllFilePath = Path.Combine(mappingDirPath, "paramall.i");
            // ReadAllText throws if paramall.i is absent, and nothing here catches that, so the
            // exception leaves Calculate. If the header is not found, the file is left as it was.
            string content = File.ReadAllText(paramAllFilePath);
            if (pattern.IsMatch(content))
            {
                // Doubled braces come out of string.Format as single braces. With 12 values per
                // sun position and 340 faces the replacement is ${1}${2}12${4}340, so only the two
                // tokens change.
                string replaceString = string.Format(@"${{1}}${{2}}{0}${{4}}{1}", maxValuesPerSunPos, numEnvelopeFaces);
                string newContent = pattern.Replace(content, replaceString);
                File.WriteAllText(paramAllFilePath, newContent);
            }
        }
    }

    /// <summary>
    /// Raised when geometry cannot be exported, for instance by ShadingExport for a building part
    /// without an enveloping face. The protected constructor supports serialization.
    /// </summary>
    [Serializable]
    public class ShadingCalculationExportException : CalculationEngineException
    {
        public ShadingCalculationExportException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ShadingCalculationExportException(string message) : base(message)
        {
        }

        protected ShadingCalculationExportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
