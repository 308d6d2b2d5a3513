using JetBrains.Annotations;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class InfoExport
    {
        /// <summary>
        /// Static, so one ProductInfo is shared by all instances.
        /// </summary>
        private static readonly ProductInfo ProductInfo = new ProductInfo();
        [NotNull]
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ProjectBase _project;

        public InfoExport([NotNull] CalculationProcessBase calculationProcess, [NotNull] ProjectBase project)
        {
            _calculationProcess = calculationProcess;
            _project = project;
        }

        [NotNull]
        public XElement GetInfoSection()
        {
            // Reads Value directly, so the calculation time must already be set on the host
            // process. Date and time text use the current culture's short-date and long-time
            // formats.
            var calculationTime = ((Gardavik.Elements.PluginHost.CalculationProcess)_calculationProcess).CalculationTime.Value;

            return new XElement("Info",
                new XElement("Program", ProductInfo.ProductName),
                new XElement("Version", ProductInfo.ProductVersion),
                new XElement("Copyright", ProductInfo.Copyright),
                new XElement("Project", _project.Name),
                new XElement("Date", calculationTime.ToShortDateString()),
                new XElement("Time", calculationTime.ToLongTimeString())
            );
        }
    }
}
