/*
 * Selects how the ventilation amount for heat loss is set, with conversion through
 * LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum VentilationAmountTypeHeatLoss
	{
		/// <summary>
		/// AccordingToBuildingDecree is value 0 and therefore the default choice.
		/// </summary>
		AccordingToBuildingDecree,
		MoreAmbitiousThanBuildingDecree,
		UserDefined
	}
}
