namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System.Xml.Linq;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Representation of a zone in an export file
    /// </summary>
    internal class CalculationZoneExport
    {
        /// <summary>
        /// Holds a reference to the EPG space group with the building group definition
        /// </summary>
        private readonly GroupBase _zoneGroup;

        /// <summary>
        /// Manages unique numbers to be used as identifiers in the export file
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        public CalculationZoneExport(UniqueNumbers uniqueNumbers, GroupBase epgSpaceGroup)
        {
            _uniqueNumbers = uniqueNumbers;

            _zoneGroup = epgSpaceGroup;
        }

        public XElement GetCalculationZone()
        {
            var export = new XElement("CalculationZone");

            // The zone number comes from the shared UniqueNumbers instance, so it stays the same
            // for the group across the whole export.
            export.Add(new XElement("Number", _uniqueNumbers.GetUniqueGroupNumber(_zoneGroup)));
            // CleanText with includeNewLine false keeps the tag number, name and description on a
            // single line in the XML values.
            export.Add(new XElement("SNumber", FormattedWriter.CleanText(_zoneGroup.TagNumber, false)));
            export.Add(new XElement("Name", FormattedWriter.CleanText(_zoneGroup.Name, false)));
            export.Add(new XElement("Description", FormattedWriter.CleanText(_zoneGroup.Description, false)));

            return export;
        }
    }
}
