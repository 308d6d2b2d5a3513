/*
 * Offers a single infiltration choice for building simulation, with conversion through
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
	public enum InfiltrationTypeBuildingSimulation
	{
		/// <summary>
		/// As the only member, InfiltrationAmount is also the default value.
		/// </summary>
		InfiltrationAmount
	}
}
