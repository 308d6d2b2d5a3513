using System;
using System.Xml.Linq;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    internal class InfoExport
    {
        public InfoExport(EpgExport parentExport)
        {
            ParentExport = parentExport;
            CurrentProject = ParentExport.ParentExport.Calculation.CurrentProject;
        }

        public EpgExport ParentExport { get; private set; }
        public Gardavik.NuoGui.DomainModel.ProjectManagementModel.ProjectVersion CurrentProject { get; private set; }

        public XElement GetInfoSection()
        {
            var calculation = ParentExport.ParentExport.Calculation;

            var productNamne = calculation.ProductName ?? String.Empty;
            var productversion = calculation.ProductVersion ?? String.Empty;
            // Spaces are stripped and commas become periods, so a product version of "1, 2, 3"
            // becomes "v1.2.3", and a null version gives just "v".
            var version = "v" + productversion.Replace(" ", "").Replace(",", ".");

            var productCompany = calculation.ProductCompany ?? String.Empty;

            var dateTime = DateTime.Now;

            var infoSection = new XElement("Info", new object[] 
                                                        {
                                                            new XElement("Program", productNamne),
                                                            new XElement("Version", version),
                                                            new XElement("Copyright", string.Format("(C) {0} - {1}", dateTime.Year, productCompany)),
                                                            new XElement("Project", CurrentProject.Name),
                                                            new XElement("Date", dateTime.Date.ToShortDateString()),
                                                            new XElement("Time", dateTime.ToLongTimeString())
                                                        });
            return infoSection;
        }
    }
}
