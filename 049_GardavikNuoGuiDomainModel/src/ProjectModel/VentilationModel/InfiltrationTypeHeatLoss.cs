/*
 * Selects how infiltration is given for heat loss, with conversion through LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum InfiltrationTypeHeatLoss
	{
		/// <summary>
		/// MaximumQv10 is value 0, so it is the value of an unset field.
		/// </summary>
		MaximumQv10,
		Qv10,
		InfiltrationAmount
	}
}
