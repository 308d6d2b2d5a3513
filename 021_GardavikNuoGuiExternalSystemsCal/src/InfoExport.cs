using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class InfoExport
    {
        private static readonly ProductInfo ProductInfo = new ProductInfo();
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ProjectBase _project;

        public InfoExport(CalculationProcessBase calculationProcess, ProjectBase project)
        {
            _calculationProcess = calculationProcess;
            _project = project;
        }

        public XElement GetInfoSection()
        {
            // The cast needs the process passed to the constructor to be a CalculationProcess, or
            // it throws InvalidCastException. CalculationTime is read through Value, so it must be
            // set before this runs.
            var signature = ((CalculationProcess)_calculationProcess).CalculationTime;

            return new XElement("Info",
                new XElement("Program", ProductInfo.ProductName),
                new XElement("Version", ProductInfo.ProductVersion),
                new XElement("Copyright", ProductInfo.Copyright),
                new XElement("Project", _project.Name),
                new XElement("Date", signature.Value.ToShortDateString()),
                new XElement("Time", signature.Value.ToLongTimeString()));
        }
    }
}
