/*
 * Builds the root "HeatLoad" element of the engine input by appending info, settings, project
 * data, project settings and building sections in that order. Each section comes from its own
 * exporter. The settings exporter works out the results and error file paths from the export path,
 * and this class exposes them to ModelExport. The building section is the only step that can fail:
 * it uses the unique numbers, progress and cancel callback, and a null result from it discards the
 * whole element.
 */
using JetBrains.Annotations;
using System;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Path = System.IO.Path;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class CoolingNeedExport
    {
        private readonly string _exportFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly GroupBase _buildingGroup;
        private readonly ModuleBase _module;
        private readonly CalculationProgress _calculationProgress;
        [NotNull]
        private readonly CalculationProcessBase _calculationProcess;
        [NotNull]
        private readonly Func<bool> _checkCancelationFunc;

        /// <summary>
        /// Both paths are null until GetCoolingNeedSection has run AddSettingsSection.
        /// </summary>
        public string ResultsFilePath { get; private set; }

        public string ErrorFilePath { get; private set; }

        public CoolingNeedExport([NotNull] string exportFilePath, [NotNull] UniqueNumbers uniqueNumbers, [NotNull] ProjectBase project,
            [NotNull] GroupBase buildingGroup, [NotNull] ModuleBase module, [NotNull] CalculationProgress calculationProgress,
            [NotNull] CalculationProcessBase calculationProcess, [NotNull] Func<bool> checkCancelationFunc)
        {
            _exportFilePath = exportFilePath;
            _uniqueNumbers = uniqueNumbers;
            _project = project;
            _buildingGroup = buildingGroup;
            _module = module;
            _calculationProgress = calculationProgress;
            _calculationProcess = calculationProcess;
            _checkCancelationFunc = checkCancelationFunc;
        }

        /// <summary>
        /// Returns null when the building section cannot be built; the four sections already added
        /// are discarded with it. The order of the calls is the order of the child elements in the
        /// file.
        /// </summary>
        public XElement GetCoolingNeedSection()
        {
            var calculationSection = new XElement("HeatLoad");
            AddInfoSection(calculationSection);
            AddSettingsSection(calculationSection);
            AddProjectDataSection(calculationSection);
            AddProjectSettingsSection(calculationSection);
            if (!TryAddBuildingSection(calculationSection))
            {
                return null;
            }

            return calculationSection;
        }

        private void AddInfoSection([NotNull] XElement rootElement)
        {
            var infoExport = new InfoExport(_calculationProcess, _project);
            rootElement.Add(infoExport.GetInfoSection());
        }

        private void AddSettingsSection([NotNull] XElement rootElement)
        {
            var settingsExport = new SettingsExport(_exportFilePath);
            rootElement.Add(settingsExport.GetSettingsSection());
            // Copied so the caller can find the engine's output files after the run.
            ResultsFilePath = settingsExport.ResultsFilePath;
            ErrorFilePath = settingsExport.ErrorFilePath;
        }

        private void AddProjectDataSection([NotNull] XElement rootElement)
        {
            var projectDataExport = new ProjectDataExport(_project, _buildingGroup, _calculationProcess);
            rootElement.Add(projectDataExport.GetProjectDataSection());
        }

        private void AddProjectSettingsSection([NotNull] XElement rootElement)
        {
            // Project settings come from the host's native project data aspect, read for this
            // calculation process.
            var nativeProjectData = _project.GetAspectData<Gardavik.Elements.PluginHost.HostPluginModule.NativeProjectData>(_calculationProcess);
            var projectSettingsExport = new ProjectSettingsExport(nativeProjectData);
            rootElement.Add(projectSettingsExport.GetProjectSettingsSection());
        }

        private bool TryAddBuildingSection([NotNull] XElement rootElement)
        {
            // The building exporter gets the cancel callback, so it can stop part-way and return
            // null.
            var buildingExport = new BuildingExport(_uniqueNumbers, _buildingGroup, _module, _calculationProcess, _checkCancelationFunc);
            var buildingSection = buildingExport.GetBuildingSection(_calculationProgress);
            // A null building section becomes false, and GetCoolingNeedSection then returns null.
            if (buildingSection == null)
            {
                return false;
            }

            rootElement.Add(buildingSection);
            return true;
        }

    }
}
