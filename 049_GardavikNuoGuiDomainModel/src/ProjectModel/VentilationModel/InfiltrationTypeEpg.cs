/*
 * Selects the infiltration input for Epg, with conversion through LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum InfiltrationTypeEpg
	{
		/// <summary>
		/// AccordingToBuildingData is value 0 and therefore the default. Qv10 is 1.
		/// </summary>
		AccordingToBuildingData,
		Qv10
	}
}
